/*
 * Binds ground template messages to commands built once from the injected factory. These cover
 * creation after pooling, swapping, clearing when area movement ends, and adding templates to an
 * area. Only the add-to-area command is stored, because its handler must set the target area
 * first.
 */
using Command;
using UnityEngine;
using IoC;

public class GroundTemplatesController : IInitialize {

	AddGroundTemplateToAreaCommand addGroundTemplateToAreaCommand;
	
	[Inject] public ICommandFactory commandFactory { private get; set; }
	
	public GroundTemplatesController(){}

	public void OnInject(){
		BuildCommands();
	}
	
	void BuildCommands(){		
		ICommand createGroundTemplates = commandFactory.Build<CreateGroundTemplatesCommand>();
		Messenger.AddListener("GROUND_TEMPLATES_POOLED", createGroundTemplates.Execute);
		
		ICommand destroyTemplates = commandFactory.Build<DestroyGroundTemplatesCommand>();
		Messenger.AddListener("SWAP_GROUND_TEMPLATES", destroyTemplates.Execute);
		
		ICommand swapTemplates = commandFactory.Build<SwapCurrentAreaTemplateCommand>();
		Messenger.AddListener("GROUND_TEMPLATES_SWAPPED", swapTemplates.Execute);
		
		ICommand clearPrevTemplate = commandFactory.Build<ClearPreviousGroundTemplateCommand>();
		// END_AREA_MOVEMENT is also handled by the area and coin controllers.
		Messenger.AddListener("END_AREA_MOVEMENT", clearPrevTemplate.Execute);
		
		ICommand addRandomTemplate = commandFactory.Build<AddRandomGroundTemplateToAreaCommand>();
		Messenger.AddListener("ADD_RANDOM_GROUND_TEMPLATE", addRandomTemplate.Execute);
		
		addGroundTemplateToAreaCommand = commandFactory.Build<AddGroundTemplateToAreaCommand>();
		// The message carries the area Transform, which is copied into the shared command before
		// each run.
		Messenger.AddListener<Transform>("ADD_GROUND_TEMPLATE", AddGroundTemplateToArea);
	}
	
	void AddGroundTemplateToArea(Transform area){
		addGroundTemplateToAreaCommand.area = area;
		addGroundTemplateToAreaCommand.Execute();
	}
	
}
