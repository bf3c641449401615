using System;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using Jaltazo.DataLayer;

namespace Jaltazo.UI;

public static class Program
{
    [STAThread]
    public static void Main()
    {
        // Makes the legacy code-page encodings available, which .NET 5 does not include by
        // default.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
#if NET
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // DB.LoadData runs inside ConfigData, so data is loaded before MainForm is created.
        var settings = ConfigData();
        var mainForm = new MainForm();
        LoadSizeSettings(mainForm, settings);
        Application.Run(mainForm);
        // Runs only after the main window closes, so it records the final size and state.
        SaveSizeSettings(mainForm, settings);
    }

    private static Settings ConfigData()
    {
        Settings getOrCreateSettings(string settingsPath)
        {
            if (File.Exists(settingsPath))
            {
                var settings = JsonSerializer.Deserialize<Settings>(File.ReadAllText(settingsPath));
                if (settings is not null)
                {
                    // Replaces any stored path with the actual file location.
                    return settings with { SettingsPath = settingsPath };
                }
            }

            // Reached when the file is missing or deserializes to null. Environment.Exit is needed
            // because Application.Exit alone does not stop this method.
            if (MessageBox.Show("As this is the first time of running, I need to know where you would like to store your data.\r\nI would recommend a backed-up location, such as a local Google Drive or OneDrive folder.\r\n\r\nClick OK to do that now, or Cancel to quit.", "Configure Data Location", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                Application.Exit();
                Environment.Exit(0);
            }

            var folderBrowserDialog = new FolderBrowserDialog
            {
                SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
            };
            // The result is not checked. After a cancel, SelectedPath stays at Documents and
            // becomes the data path.
            folderBrowserDialog.ShowDialog();

            var newSettings = new Settings
            {
                SettingsPath = settingsPath,
                DataPath = folderBrowserDialog.SelectedPath + "\\"
            };
            var saveResult = newSettings.Save();
            saveResult
                .Failure(() =>
                {
                    MessageBox.Show("Something went wrong creating your settings file.");
                    Application.Exit();
                    Environment.Exit(0);
                });

            return newSettings;
        }

        var exePath = Path.GetDirectoryName(Application.ExecutablePath) ?? throw new InvalidOperationException("Path cannot be null");
        var settings = getOrCreateSettings(exePath + "\\settings.dat");
        DB.LoadData(settings.DataPath);
        return settings;
    }

    private static void LoadSizeSettings(MainForm mainForm, Settings settings)
    {
        // When the saved state differs from the form's state, only the state is applied and the
        // saved size is not.
        if (mainForm.WindowState != settings.WindowState)
        {
            mainForm.WindowState = settings.WindowState;
        }
        else
        {
            if (mainForm.Size.Width != settings.FormWidth || mainForm.Size.Height != settings.FormHeight)
            {
                mainForm.Size = new System.Drawing.Size(settings.FormWidth, settings.FormHeight);
            }
        }
    }

    private static void SaveSizeSettings(MainForm mainForm, Settings settings)
    {
        bool changes = false;
        // Minimized is never stored, so closing while minimized keeps the previous state.
        switch (mainForm.WindowState)
        {
            case FormWindowState.Normal:
            case FormWindowState.Maximized:
                if (mainForm.WindowState != settings.WindowState)
                {
                    settings.WindowState = mainForm.WindowState;
                    changes = true;
                }
                break;
        }
        // Taken only in the normal state, so that maximized or minimized bounds do not replace the
        // normal size.
        if (mainForm.WindowState == FormWindowState.Normal)
        {
            if (mainForm.Size.Width != settings.FormWidth || mainForm.Size.Height != settings.FormHeight)
            {
                settings.FormWidth = mainForm.Size.Width;
                settings.FormHeight = mainForm.Size.Height;
                changes = true;
            }
        }
        // The file is rewritten only when something changed.
        if (changes) { settings.Save(); }
    }
}
