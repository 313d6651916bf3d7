/*
 * An option entry made of an id, a string value and a disabled flag.
 */
namespace BrivoVex.Core.Models
{
    public class PromptDialogOption
    {
        public long Id { get; set; }
        public string Value { get; set; }
        public bool Disabled { get; set; }
    }
}
