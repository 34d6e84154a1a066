/*
 * Hands out the one shared ServiceChannel proxy for the common module service.
 */
namespace Brisalin.IBOSS.PRD.WCF.Proxys
{
    /// <summary>
    /// 公共模块服务代理
    /// </summary>
    public static class CommonModuleProxy
    {
        public static ICommonModuleService Service
        {
            get { return ServiceChannel<ICommonModuleService>.Current; }
        }
    }
}
