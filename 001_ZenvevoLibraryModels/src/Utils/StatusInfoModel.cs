/*
 * Plain data holders with no logic: a settings map from each key to a list of strings, key and
 * value rows, and a log entry pairing text with an Application Insights SeverityLevel.
 */
using Microsoft.ApplicationInsights.DataContracts;

namespace Zenvevo.Library.Models.Utils;

public class StatusInfoUtil
{
    public int Id { get; set; }
    public string? Application { get; set; }
    public string? Key { get; set; }
    public string? Value { get; set; }
}

public class Settings
{
    public Dictionary<string, List<string>>? settings { get; set; }
}

public class LoggerZenvevoModel
{
    public string? textToLog { get; set; }
    public SeverityLevel severityLevel { get; set; }

}

public class MetaDataList
{
    public string? key { get; set; }
    public List<string>? value { get; set; }
}
