/*
 * Connects coin messages to commands built once from the injected factory. Handlers that receive a
 * payload copy it into the stored command's fields and then call Execute, so each message reuses
 * one instance. REMOVE_ALL_ACTORS, OBJECT_TOUCHED, CLEAN_UP_AREA, END_AREA_MOVEMENT and
 * GENERATE_INTRO_AREA are shared with other controllers, which register their own commands for the
 * same messages.
 */
using Command;
using UnityEngine;
using IoC;

public class CoinController : IInitialize {
		
	private CreateCoinCommand createCoinCommand;
	private CoinToCreateCommand coinToCreateCommand;
	private CoinTouchedCommand coinTouchedCommand;
	private CoinDestoryedCommand coinDestoryedCommand;
	private IncreaseUserCoinCommand increaseUserCoinCommand;
	private ICommand createAreaEndCoinCommand;

	[Inject] public ICommandFactory commandFactory { private get; set; }

	public CoinController(){}

	public void OnInject(){
		BuildCommands();
	}
		
	void BuildCommands(){		
		createCoinCommand = commandFactory.Build<CreateCoinCommand>();
		Messenger.AddListener<CoinToCreate>("CREATE_COIN", CreateCoin);
		
		coinToCreateCommand = commandFactory.Build<CoinToCreateCommand>();
		Messenger.AddListener<Vector3>("COIN_TO_CREATE", CoinToCreate);
		
		coinTouchedCommand = commandFactory.Build<CoinTouchedCommand>();
		// Every touch is forwarded, whatever was hit; the command receives only the object and not
		// the hit point.
		Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", CoinHasBeenTouched);
		
		ICommand removeAllCoins = commandFactory.Build<RemoveCoinsInPreviousAreaCommand>();
		Messenger.AddListener("REMOVE_ALL_ACTORS", removeAllCoins.Execute);
		
		ICommand removeCoinsInCurrentArea = commandFactory.Build<RemoveCoinsInAreaCommand>();
		Messenger.AddListener("REMOVE_COINS_IN_CURRENT_AREA", removeCoinsInCurrentArea.Execute);
		
		coinDestoryedCommand = commandFactory.Build<CoinDestoryedCommand>();
		Messenger.AddListener<GameObject, string>("COIN_DESTROYED", CoinDestroyed);
		
		increaseUserCoinCommand = commandFactory.Build<IncreaseUserCoinCommand>();
		Messenger.AddListener<int>("INCREASE_COIN_AMOUNT", IncreaseUserCoin);
		
		ICommand preloadAreaEndCoinCommand = commandFactory.Build<PreloadAreaEndCoinCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", preloadAreaEndCoinCommand.Execute);
		
		createAreaEndCoinCommand = commandFactory.Build<CreateAreaEndCoinCommand>();
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", CreateAreaEndCoin);
		
		ICommand resetSessionCoinsCommand = commandFactory.Build<ResetSessionCoinsCommand>();
		// Session coins are reset when the intro area is generated, a message the area controller
		// also listens for.
		Messenger.AddListener("GENERATE_INTRO_AREA", resetSessionCoinsCommand.Execute);
	}
	
	void CreateCoin(CoinToCreate coinToCreate){
		createCoinCommand.coinToCreate = coinToCreate;
		createCoinCommand.Execute();
	}
	
	void CoinToCreate(Vector3 pos){
		coinToCreateCommand.position = pos;
		coinToCreateCommand.Execute();
	}
	
	void CoinHasBeenTouched(TouchedObject touchedObject){
		coinTouchedCommand.touchedObj = touchedObject.objectHit;
		coinTouchedCommand.Execute();
	}
	
	void CoinDestroyed(GameObject touchedObj, string name){
		// Both the object and its name are written on each call because the command instance is
		// shared across calls.
		coinDestoryedCommand.touchedObj = touchedObj;
		coinDestoryedCommand.name = name;
		coinDestoryedCommand.Execute();
	}
	
	void IncreaseUserCoin(int value){
		increaseUserCoinCommand.coinValue = value;
		increaseUserCoinCommand.Execute();
	}
	
	void CreateAreaEndCoin(AllowDropCoins allowDropCoins){
		// The end-of-area coin is created only when drops are disallowed. With AllowDropCoins.TRUE
		// nothing happens here, while the actor controller removes enemies with drops allowed.
		if (allowDropCoins == AllowDropCoins.FALSE){
			createAreaEndCoinCommand.Execute();
		}
	}
}
