/*
 * Wires advert messages to commands when injection completes. OnInject builds each command from
 * the injected factory and subscribes it to its Messenger event, and it runs the menu video
 * command once straight away. The watch-video command is kept in a field because its event carries
 * a VideoAdvertType that must be copied onto the command before each Execute.
 */
using Command;
using IoC;
using UnityEngine;

namespace Controllers.Adverts
{
  public class AdvertController : IInitialize
  {
    /// <summary>
    /// A single shared instance is used for every WATCH_VIDEO event, so each event overwrites the
    /// video type set by the one before.
    /// </summary>
    private WatchVideoCommand watchVideoCommand;

    [Inject]
    public ICommandFactory commandFactory {private get; set;}

    public AdvertController()
    {
    }

    public void OnInject()
    {
      BuildCommands();
    }

    private void BuildCommands()
    {
      ICommand chartboostCommand = commandFactory.Build<ChartBoostCommand>();
      Messenger.AddListener("INTERSTITAL", chartboostCommand.Execute);

      watchVideoCommand = commandFactory.Build<WatchVideoCommand>();
      Messenger.AddListener<VideoAdvertType>("WATCH_VIDEO", WatchVideo);

      ICommand videoCompleteCommand = commandFactory.Build<WatchVideoCompleteCommand>();
      Messenger.AddListener("WATCH_VIDEO_COMPLETE", videoCompleteCommand.Execute);

      ICommand noVidCommand = commandFactory.Build<NoVideoAvailableCommand>();
      Messenger.AddListener("NO_AVAILABLE_VIDEOS", noVidCommand.Execute);

      ICommand displayBannerCommand = commandFactory.Build<DisplayBannerAdCommand>();
      Messenger.AddListener("DISPLAY_BANNER_AD", displayBannerCommand.Execute);

      ICommand hideBannerCommand = commandFactory.Build<HideBannerAdCommand>();
      Messenger.AddListener("HIDE_BANNER_AD", hideBannerCommand.Execute);

      // This command is executed once at setup and is not subscribed to any event.
      ICommand menuVideoCommand = commandFactory.Build<MenuAdvertRubyCommand>();
      menuVideoCommand.Execute();
    }

    private void WatchVideo(VideoAdvertType videoType){
      watchVideoCommand.videoType = videoType;
      watchVideoCommand.Execute();
    }
  }
}
