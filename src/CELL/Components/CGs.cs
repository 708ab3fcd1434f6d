/*
 * An element and a command that add nothing to their bases; the command stays Unknown, so Exec
 * fires it only for Unknown requests.
 */
namespace TORRORIX.Base.CELL.Components
{
    #region CG

    public class CGElement : AbstractElement
    {
        public CGElement(string[] settings)
            : base(settings)
        {
        }
    }

    public class CGCommand : AbstractCommand
    {
        public CGCommand(string[] settings)
            : base(settings)
        {
        }
    }

    #endregion
}
