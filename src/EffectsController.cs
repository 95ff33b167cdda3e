/*
 * Turns effect-related Messenger events into calls on command objects built once by the injected
 * command factory. OnInject runs BuildCommands, which builds each command and subscribes a
 * handler. Each handler copies its event arguments onto the matching command's fields and then
 * calls Execute, so one command instance is reused and its fields hold the last values set. The
 * factory must be injected before OnInject runs, because BuildCommands calls it at once.
 */
using IoC;
using Command;
using UnityEngine;

public class EffectsController: IInitialize 
{
	//commands
	private PlayEffectCommand playEffectCommand;
	private StopLoopEffectCommand stopLoopEffectCommand;
	private PlayLoopingEffectCommand playLoopingEffectCommand;
	private PlayLoopingEffectOnPlayerCommand playLoopingEffectOnPlayerCommand;
	
	[Inject]
	public ICommandFactory commandFactory{private get;set;}
	
	//dependency injection
	public void OnInject()
	{
		BuildCommands();
	}

	//----------
	private void BuildCommands()
	{
		//Play Effect
		playEffectCommand = commandFactory.Build<PlayEffectCommand>();
		// The lambda adapts the two-argument event to the three-argument PlayEffect, so rotation
		// falls back to default(Vector3), the zero vector. PLAY_EFFECT_ROTATION binds the method
		// group directly because its signature already matches.
		Messenger.AddListener<EffectType,Vector3>("PLAY_EFFECT",(effectType, position) => PlayEffect(effectType, position));
		Messenger.AddListener<EffectType,Vector3,Vector3>("PLAY_EFFECT_ROTATION",PlayEffect);

		//Play Looping Effect
		playLoopingEffectCommand = commandFactory.Build<PlayLoopingEffectCommand>();
		Messenger.AddListener<EffectType,Vector3>("PLAY_LOOPING_EFFECT",PlayLoopingEffect);
		
		//Play Looping Effect On Player
		playLoopingEffectOnPlayerCommand = commandFactory.Build<PlayLoopingEffectOnPlayerCommand>();
		Messenger.AddListener<EffectType>("PLAY_LOOPING_EFFECT_ON_PLAYER",PlayLoopingEffectOnPlayer);
		
		//Stop looping Effect
		stopLoopEffectCommand = commandFactory.Build<StopLoopEffectCommand>();
		Messenger.AddListener<EffectType>("STOP_LOOPING_EFFECT",StopLoopingEffect);

		//Remove EffectGameObjects
		ICommand removeEffectsCommand= commandFactory.Build<RemoveEffectsCommand>();
		// The removal command is held only in a local, but the delegate bound to its Execute keeps
		// the instance reachable for as long as the listener is registered.
		Messenger.AddListener("END_AREA_MOVEMENT",removeEffectsCommand.Execute);
	}

	//----------
	private void PlayEffect(EffectType effectType, Vector3 position, Vector3 rotation = default(Vector3))
	{
		EffectDetails effectDetails;
		// Each call assigns a newly built EffectDetails to the command, and all three fields are
		// set on it, so nothing from an earlier effect carries over into this one.
		effectDetails = new EffectDetails();
		effectDetails.effectType = effectType;
		effectDetails.position = position;
		effectDetails.rotation = rotation;
		playEffectCommand.effectDetails = effectDetails;
		playEffectCommand.Execute();
	}

	//----------
	private void PlayLoopingEffect(EffectType effectType, Vector3 position)
	{
		// Both fields are written on every call before Execute, so no value from an earlier event
		// is left over on this shared command.
		playLoopingEffectCommand.effectType = effectType;
		playLoopingEffectCommand.position = position;
		playLoopingEffectCommand.Execute();
	}
	//----------
	private void PlayLoopingEffectOnPlayer(EffectType effectType)
	{
		playLoopingEffectOnPlayerCommand.effectType = effectType;
		playLoopingEffectOnPlayerCommand.Execute();
	}

	//----------
	private void StopLoopingEffect(EffectType effectType)
	{
		stopLoopEffectCommand.effectType = effectType;
		stopLoopEffectCommand.Execute();
	}
}
