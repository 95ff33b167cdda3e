/*
 * Returns the tutorial pointer object to the object pool under the Hand key.
 */
using Command;
using IoC;

public class TutorialHideFingerPointerCommand : ICommand {

	[Inject] public TutorialModel tutorialModel {private get; set;}
	[Inject] public ObjectPoolModel objectPoolModel {private get; set;}

	public void Execute () {

		objectPoolModel.PoolObject(tutorialModel.pointer, "Hand");

	}

}
