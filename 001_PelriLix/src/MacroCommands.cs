/*
 * Runs a fixed unattended sequence through delegates bound to an IActionExecutioner: connect,
 * archive the Base side, then quit. ArchiveCommand binds the three delegates once in its
 * constructor, so every Execute call replays the same three calls in that order.
 */
namespace PelriLix
{
    public abstract class MacroCommand
    {
        protected delegate void Connect();
        protected delegate void Archive(DataBaseSide dbSide);
        protected delegate void Quit();

        public abstract void Execute();
    }

    public class ArchiveCommand : MacroCommand
    {
        public ArchiveCommand(IActionExecutioner in_frmCallBack)
        {
            connect = new Connect(in_frmCallBack.autoConnect);
            archive = new Archive(in_frmCallBack.AutoArchiveVersion);
            quit = new Quit(in_frmCallBack.autoQuitAppExecution);
        }

        public override void Execute()
        {
            connect();
            archive(DataBaseSide.Base);
            quit();
        }

        private Connect connect;
        private Archive archive;
        private Quit quit;
    }
    
    public class MigrationDataContainer
    {
        public MigrationDataContainer()
        {
        }
    }
}
