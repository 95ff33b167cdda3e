/*
 * Chooses which kind of area to build each time GENERATE_NEW_AREA arrives. It tests the candidates
 * in a fixed priority order and runs the first command whose condition holds. The tests read the
 * injected generate-area, tutorial and ground template models. Coin and daily challenge areas
 * bypass this choice and have listeners of their own.
 */
using Command;
using UnityEngine;
using IoC;

public class GenerateAreasController : IInitialize {
	
	private ICommand generateAreaCommand, 
					 generateWarpAreaCommand,
					 generateIntroCommand, 
					 generateTutorialCommand, 
					 generateSiegeAreaCommand,
					 generateBossAreaCommand;

	[Inject] public ICommandFactory commandFactory { private get; set; }		
	[Inject] public TutorialModel tutorialModel { private get; set; }
	[Inject] public IGenerateAreaModel generateAreaModel { private get; set; }
	[Inject] public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public GenerateAreasController(){}
		
	public void OnInject(){
		BuildCommands();
		// This is registered after BuildCommands so every command field is set before the first
		// area request.
		Messenger.AddListener("GENERATE_NEW_AREA", GenerateArea);
	}
		
	void BuildCommands(){
		generateAreaCommand = commandFactory.Build<GenerateAreaCommand>();
		generateWarpAreaCommand = commandFactory.Build<GenerateWarpAreaCommand>();
		generateIntroCommand = commandFactory.Build<GenerateIntroCommand>();
		generateTutorialCommand = commandFactory.Build<GenerateTutorialCommand>();
		generateSiegeAreaCommand = commandFactory.Build<GenerateSiegeAreaCommand>();
		generateBossAreaCommand = commandFactory.Build<GenerateBossAreaCommand>();
		
		ICommand generateCoinAreaCommand = commandFactory.Build<GenerateCoinAreaCommand>();
		Messenger.AddListener("GENERATE_COIN_AREA", generateCoinAreaCommand.Execute);
		
		ICommand generateDailyChallengeArea = commandFactory.Build<GenerateDailyChallengeAreaCommand>();
		Messenger.AddListener("GENERATE_DAILY_CHALLENGE_AREA", generateDailyChallengeArea.Execute);
	}
	
	void GenerateArea(){	
		// The priority is intro, tutorial, boss, warp, siege, then the ordinary area. For example,
		// when areaCounter + 1 matches both displayBossOnlyAtArea and warpAreaMod, only the boss
		// area is built.
		bool areaGenerated = IntroArea();
		if (!areaGenerated){
			areaGenerated = TutorialArea();
		}
		if (!areaGenerated){
			areaGenerated = BossArea();
		}
		if (!areaGenerated){
			areaGenerated = WarpArea();
		}
		if (!areaGenerated){
			areaGenerated = SiegeArea();
		}
		if (!areaGenerated){
			Area();
		}
	}
	
	bool IntroArea(){
		if (generateAreaModel.introArea != null && generateAreaModel.areaCounter == 0){
			generateIntroCommand.Execute();
			return true;
		}
		return false;
	}
	
	bool TutorialArea(){
		// Tutorial areas continue while tutorialStep stays below the count of tutorialAreas; with
		// three entries, steps 0 to 2 qualify.
		if (tutorialModel.playTutorial && tutorialModel.tutorialStep < generateAreaModel.tutorialAreas.Count){
			generateTutorialCommand.Execute();
			return true;
		}
		return false;
	}
	
	bool BossArea(){
		if (generateAreaModel.areaCounter + 1 == generateAreaModel.displayBossOnlyAtArea){
			generateBossAreaCommand.Execute();
			return true;
		}
		return false;
	}
		
	bool WarpArea(){
		// GenerateNewGroundTemplate is called only when the earlier checks failed, and if it
		// returns false the modulo is skipped. With warpAreaMod 5, a warp is chosen at areaCounter
		// 4, 9, 14 and so on. warpAreaMod must be nonzero.
		if (groundTemplatesModel.GenerateNewGroundTemplate() && (generateAreaModel.areaCounter + 1) %  generateAreaModel.warpAreaMod == 0){
			generateWarpAreaCommand.Execute();
			return true;
		}
		return false;
	}
	
	bool SiegeArea(){
		int siegeAreaMod = generateAreaModel.siegeAreaMod;
		// The areaCounter check only matters when siegeAreaMod is 1, where (0 + 1) % 1 is 0. With
		// siegeAreaMod 3, siege areas come at counters 2, 5 and 8.
		if ((generateAreaModel.areaCounter + 1) % siegeAreaMod == 0 && generateAreaModel.areaCounter != 0){
			generateSiegeAreaCommand.Execute();
			return true;
		}
		return false;
	}
	
	void Area(){
		generateAreaCommand.Execute();
	}
}
