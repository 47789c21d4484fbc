// Stands in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): starts Xamarin.Forms on the stand-in device.
using System.Linq;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>Starts Xamarin.Forms on the device.</summary>
    public static class Forms
    {
        static readonly object dialogs = new object();

        /// <summary>
        /// Hands Xamarin.Forms the device's services (platform, screen facts, phone idiom, system
        /// resources) and routes the pages' alerts and action sheets to the device's screen.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();

            MessagingCenter.Unsubscribe<Page, AlertArguments>(dialogs, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(dialogs, Page.AlertSignalName, async (page, args) =>
            {
                var buttons = new[] { args.Accept, args.Cancel }.Where(b => b != null).ToArray();
                var answer = await Screen.Ask($"[alert] {args.Title}: {args.Message} [{string.Join(", ", buttons)}]", buttons);
                args.SetResult(answer != null && answer == args.Accept);
            });
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(dialogs, Page.ActionSheetSignalName);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(dialogs, Page.ActionSheetSignalName, async (page, args) =>
            {
                var options = new[] { args.Destruction }.Concat(args.Buttons ?? new string[0]).Where(b => b != null).ToArray();
                args.SetResult(await Screen.Ask($"[sheet] {args.Title}: {string.Join(", ", options)} [{args.Cancel}]", options.Concat(new[] { args.Cancel }).ToArray()));
            });
        }
    }
}
