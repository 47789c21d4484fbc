// Stand-in device: the Android launcher, which starts the app's main activity as a tap on its icon does.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Android.StandIn
{
    /// <summary>Starts the app on the stand-in device; the device program and the tests start it the same way.</summary>
    public static class AppLauncher
    {
        /// <summary>
        /// Clears the screen, creates the Flashy3.Droid activity marked MainLauncher and runs its
        /// OnCreate with no saved state, as Android does on a fresh start. It may start again in the
        /// same process: the Shell registers its routes again to the same pages, which Xamarin.Forms allows.
        /// </summary>
        public static Activity Start()
        {
            Screen.Clear();
            var app = Assembly.Load("Flashy3.Droid");
            Preload(app, new HashSet<string>());
            var type = app.GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (Activity)System.Activator.CreateInstance(type);
            type.GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(activity, new object[] { null });
            return activity;
        }

        /// <summary>
        /// Loads the app's assemblies, as Android does at start, so Xamarin.Forms finds each
        /// assembly's [assembly: Dependency] (such as the XAML resource loader) when it first looks.
        /// </summary>
        static void Preload(Assembly assembly, HashSet<string> loaded)
        {
            foreach (var name in assembly.GetReferencedAssemblies())
                if (loaded.Add(name.Name))
                    Preload(Assembly.Load(name), loaded);
        }
    }
}
