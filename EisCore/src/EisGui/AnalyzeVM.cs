using System;
using System.Linq;

namespace EisGui
{
  /// <summary>
  /// The text an analyze run of the EIS tool printed; every line starting with "Error" counts as
  /// one error, and those lines make the result message.
  /// </summary>
  public class AnalyzeVM : DataModel.Utils.BaseViewModel
  {
    public string Output { get; }
    public int ErrorCount { get; }
    public string ResultMessage { get; }

    public AnalyzeVM(string output)
    {
      Output = output;
      var errors = output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
        .Where(line => line.TrimStart().StartsWith("error", StringComparison.OrdinalIgnoreCase)).ToArray();
      ErrorCount = errors.Length;
      ResultMessage = ErrorCount == 0 ? "Analyze passed" : string.Join(Environment.NewLine, errors);
    }
  }
}
