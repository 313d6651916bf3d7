/*
 * An immutable outcome of a check. Valid carries no message and Error carries the given one, and
 * the private constructor makes these two factories the only way to create one.
 */
namespace BrivoVex.Core.Models
{
    public class ValidationResult
    {
        public static ValidationResult Valid()
        {
            return new ValidationResult(true, null);
        }

        public static ValidationResult Error(string errorMessage)
        {
            return new ValidationResult(false, errorMessage);
        }

        private ValidationResult(bool isValid, string errorMessage)
        {
            IsValid = isValid;
            ErrorMessage = errorMessage;
        }

        public bool IsValid { get; }
        public string ErrorMessage { get; }
    }
}
