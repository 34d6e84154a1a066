/*
 * Turns each call on the contract T into a WCF call through one transparent proxy per contract
 * type. Invoke receives the call as a message and replays the method on the channel that Channel()
 * returns. It then packs the result, or the service's exception, into the return message.
 * Channel() builds the factory once and caches a single channel, both under one lock that all
 * callers share.
 */
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading;

namespace Brisalin.IBOSS.PRD.WCF.Proxys
{
    /// <summary>
    /// 服务通道：终结点取自程序配置文件中该契约的client终结点，通道出错后重新建立。
    /// 调用时不带界面线程的同步上下文：Mono的HttpWebRequest会把后续工作投递到该上下文，
    /// 而界面线程正同步等待结果，调用便一直等到超时。
    /// </summary>
    internal class ServiceChannel<T> : RealProxy
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Built in the static initializer; every call through Current lands in Invoke.
        /// </summary>
        private static readonly T _proxy = (T)new ServiceChannel<T>().GetTransparentProxy();
        private static ChannelFactory<T> _factory;
        private static T _channel;

        private ServiceChannel() : base(typeof(T))
        {
        }

        public static T Current
        {
            get { return _proxy; }
        }

        private static T Channel()
        {
            lock (_lock)
            {
                if (_factory == null)
                {
                    _factory = new ChannelFactory<T>("*");
                }
                ICommunicationObject channel = _channel as ICommunicationObject;
                // A faulted or closed channel can't carry more calls, e.g. after the server went
                // down, so a new one replaces it. A channel that is still usable is shared by
                // every caller.
                if (channel == null || channel.State == CommunicationState.Faulted || channel.State == CommunicationState.Closed)
                {
                    _channel = _factory.CreateChannel();
                }
                return _channel;
            }
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            SynchronizationContext context = SynchronizationContext.Current;
            // Put back in finally, so the caller's context returns even when the call throws.
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // The return message carries only the return value; out arguments are passed as
                // none.
                object result = call.MethodBase.Invoke(Channel(), call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps the service's exception. Unwrapping it lets callers catch the
                // WCF exception itself, e.g. EndpointNotFoundException when nothing listens.
                return new ReturnMessage(e.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
