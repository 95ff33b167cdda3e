// Stand-in for the Command library: ICommand, and a factory that makes a new injected command on every Build.
using IoC;

namespace Command
{
	public interface ICommand
	{
		void Execute();
	}

	public interface ICommandFactory
	{
		TCommand Build<TCommand>() where TCommand : ICommand;
	}

	public class CommandFactory : ICommandFactory
	{
		[Inject]
		public IContainer container { private get; set; }

		public TCommand Build<TCommand>() where TCommand : ICommand
		{
			return (TCommand)((UnityContainer)container).Create(typeof(TCommand));
		}
	}
}
