/*
 * Numbers the outcomes and the two stages of an admin flow explicitly.
 */
namespace Zenrilin.Library.Model
{
    public enum AdminStepResult { Login = 0, SystemWindowsLock = 1, ApplicationExit = 2 }
    public enum AdminSteps { Login = 0, Tools = 1 }
}
