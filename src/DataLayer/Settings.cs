using System.Windows.Forms;
using Jaltazo.Utils;

namespace Jaltazo.DataLayer;

/// <summary>
/// Where the data is kept and how the main window was left, stored as JSON at SettingsPath.
/// </summary>
public record Settings
{
    public string SettingsPath { get; init; } = string.Empty;
    public string DataPath { get; init; } = string.Empty;
    public FormWindowState WindowState { get; set; } = FormWindowState.Normal;
    public int FormWidth { get; set; } = 1200;
    public int FormHeight { get; set; } = 800;

    public Result Save() => DB.Write(SettingsPath, this);
}
