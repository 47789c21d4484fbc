// Stand-in device: the phone itself. Starts the app, then hands it each line of standard input
// (a dialog's answer, an empty line to look again, or a Shell route) until the input ends.
using Android.StandIn;

AppLauncher.Start();
string line;
while ((line = System.Console.ReadLine()) != null)
    Pages.Input(line);
while (Screen.Answer(null)) { }
return 0;
