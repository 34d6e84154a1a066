/*
 * Hands out the one shared ServiceChannel proxy for the system module service.
 */
namespace Brisalin.IBOSS.PRD.WCF.Proxys
{
    /// <summary>
    /// 系统模块服务代理
    /// </summary>
    public static class SystemModuleProxy
    {
        public static ISystemModuleService Service
        {
            get { return ServiceChannel<ISystemModuleService>.Current; }
        }
    }
}
