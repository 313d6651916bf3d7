// Stand-in for MvvmValidation: rules added by target, validated all at once, the failed rules' messages by target.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmValidation
{
    public class RuleResult
    {
        RuleResult(bool isValid, string error)
        {
            Errors = isValid ? new List<string>() : new List<string> { error };
        }

        public IList<string> Errors { get; }

        public static RuleResult Valid() => new RuleResult(true, null);
        public static RuleResult Invalid(string error) => new RuleResult(false, error);
        public static RuleResult Assert(bool condition, string errorMessage) => condition ? Valid() : Invalid(errorMessage);
    }

    public class ValidationError
    {
        public ValidationError(string errorText, object target)
        {
            ErrorText = errorText;
            Target = target;
        }

        public string ErrorText { get; }
        public object Target { get; }

        public override string ToString() => ErrorText;
    }

    public class ValidationResult
    {
        public ValidationResult(IEnumerable<ValidationError> errors)
        {
            ErrorList = errors.ToList();
        }

        public IList<ValidationError> ErrorList { get; }
        public bool IsValid => ErrorList.Count == 0;
    }

    public class ValidationHelper
    {
        readonly List<(string Target, Func<RuleResult> Rule)> _rules = new List<(string, Func<RuleResult>)>();

        public void AddRule(string targetName, Func<RuleResult> validateDelegate) => _rules.Add((targetName, validateDelegate));

        public void RemoveAllRules() => _rules.Clear();

        public ValidationResult ValidateAll() =>
            new ValidationResult(_rules.SelectMany(rule => rule.Rule().Errors.Select(error => new ValidationError(error, rule.Target))));
    }
}
