/*
 * Feeds combo counts straight into the injected ComboModel and runs the combo handler command
 * whenever a touch ends.
 */
using Command;
using UnityEngine;
using IoC;

public class ComboController : IInitialize {

	
	[Inject] public ICommandFactory commandFactory { private get; set; }
	[Inject] public ComboModel model { private get; set; }
	
	public ComboController(){}
	
	public void OnInject(){
		// This is registered before BuildCommands and needs model to be injected already.
		Messenger.AddListener<int>("COMBO_COUNT", model.SetCombo);
		
		BuildCommands();
	}	
	
	void BuildCommands(){		
		ICommand comboHandler = commandFactory.Build<ComboHandlerCommand>();

		Messenger.AddListener("TOUCH_ENDED", comboHandler.Execute);
	}
}
