/*
 * Holds two lists of text lines, valid and invalid. ToString reports the invalid ones first under
 * their count, then a blank line, then the valid ones under theirs.
 */
using System.Collections.Generic;
using System.Text;

namespace FenneLia.Validation
{
    /// <summary>
    /// Rezultat provjere testnih poziva na broj jednog modela: ispravne i neispravne linije.
    /// </summary>
    class ModelTester
    {
        public List<string> ValidLine = new List<string>();

        public List<string> InvalidLine = new List<string>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Neispravni: " + InvalidLine.Count);
            foreach (var line in InvalidLine)
                sb.AppendLine(line);
            sb.AppendLine();
            sb.AppendLine("Ispravni: " + ValidLine.Count);
            foreach (var line in ValidLine)
                sb.AppendLine(line);
            return sb.ToString();
        }
    }
}
