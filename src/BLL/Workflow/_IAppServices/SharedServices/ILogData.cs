/*
 * Declares ILogData, an interface among the shared services that has no members.
 */
namespace BLL.Workflow._IAppServices.SharedServices
{
    public interface ILogData
    {
    }
}
