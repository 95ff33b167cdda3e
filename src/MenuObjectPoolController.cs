/*
 * Fills the menu object pool when injected. It runs the menu audio-effect and music commands, then
 * builds the pool.
 */
using UnityEngine;
using IoC;
using Command;

public class MenuObjectPoolController : IInitialize {

  public MenuObjectPoolController () { }

  [Inject]
  public ICommandFactory commandFactory { private get; set; }
  [Inject]
  public ObjectPoolModel model { private get; set; }

  public void OnInject() {
    BuildCommands();
  }

  private void BuildCommands () {
    ICommand addMenuAudioEffects = commandFactory.Build<AddMenuAudioEffectsToObjectPoolCommand>();
    addMenuAudioEffects.Execute();

    ICommand addMusic = commandFactory.Build<AddMusicToObjectPoolCommand>();
    addMusic.Execute();

    // Called only after both add commands have executed.
    model.BuildObjectPool();
  }
}
