/*
 * Opens a fixed portal address as a chromeless app window in the first Chrome or Edge install
 * found, using a private profile folder, or falls back to the system's default URL handler when
 * neither is found.
 */
using System;
using System.Diagnostics;
using System.IO;

class GardeVex {
    static void Main() {
        string url = "http://erp-portal.example/manager/public/";

        // Per-user profile used by GardeVex only, separate from the
        // user's regular Chrome profile.
        string profilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "GardeVex", "profile");
        // CreateDirectory does nothing if the folder exists, so later launches reuse the same
        // profile and its stored cookies.
        Directory.CreateDirectory(profilePath);

        string args =
            "--app=\"" + url + "\"" +
            " --window-size=1366,768" +
            " --no-first-run" +
            " --user-data-dir=\"" + profilePath + "\"" +
            " --enable-cookies" +
            " --disable-features=TranslateUI" +
            " --disable-extensions" +
            " --no-default-browser-check";

        string[] candidates = new string[] {
            @"C:\Program Files\Google\Chrome\Application\chrome.exe",
            @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe",
            @"C:\Program Files\Microsoft\Edge\Application\msedge.exe",
            @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe"
        };

        string exe = null;
        // Checks the paths in array order, so Chrome wins over Edge, and Program Files wins over
        // Program Files (x86).
        foreach (string c in candidates) {
            if (File.Exists(c)) { exe = c; break; }
        }

        if (exe != null) {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = exe;
            psi.Arguments = args;
            psi.UseShellExecute = false;
            Process.Start(psi);
        } else {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = url;
            // The shell opens the URL in the default browser, so none of the app-window arguments
            // apply here.
            psi.UseShellExecute = true;
            Process.Start(psi);
        }
    }
}
