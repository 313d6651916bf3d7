/*
 * Holds an integer quantity together with its text form and keeps the two in step through change
 * handlers. It also provides increment and decrement steps that keep the value within the minimum
 * and maximum, and validation rules that flag out-of-range values.
 */
using MvvmCross.Plugin;
using MvvmValidation;

namespace BrivoVex.Core.ViewModels.Common
{
    public class QuantityComponentViewModel : BaseViewModel
   {

        public readonly FieldBinding.INC<string> CurrentQuantityText = new FieldBinding.NC<string>();

        public readonly FieldBinding.INC<int> CurrentQuantity = new FieldBinding.NC<int>();

        public readonly FieldBinding.INC<int> MaximumQuantity = new FieldBinding.NC<int>();

        public readonly FieldBinding.INC<int> MinimumQuantity = new FieldBinding.NC<int>();

        public QuantityComponentViewModel()
        {
            // Text that is empty or cannot be parsed gives 0, because TryParse outputs 0 on
            // failure; for example, "abc" sets the quantity to 0.
            CurrentQuantityText.Changed += (sender, args) =>
            {
                int.TryParse(CurrentQuantityText.Value, out int quantity);
                // Both handlers compare before they assign, which stops the two change events from
                // triggering each other without end.
                if (CurrentQuantity.Value != quantity)
                {
                    CurrentQuantity.Value = quantity;
                }
            };

            CurrentQuantity.Changed += (sender, args) =>
            {
                string text = CurrentQuantity.Value.ToString();

                if (CurrentQuantityText.Value != text)
                {
                    // A zero quantity does not fill an empty box. Trace: the user clears the text,
                    // the quantity becomes 0, and the text stays "" instead of showing "0".
                    if (CurrentQuantity.Value != 0 || !string.IsNullOrWhiteSpace(CurrentQuantityText.Value))
                    {
                        CurrentQuantityText.Value = text;
                    }
                }
            };
        }

        /// <summary>
        /// With min 1 and max 10: 0 becomes 1, 5 becomes 6, and 10 or 12 becomes 10.
        /// </summary>
        public void IncrementQuantity()
        {
            if(CurrentQuantity.Value < MaximumQuantity.Value)
            {
                if(CurrentQuantity.Value < MinimumQuantity.Value)
                {
                    // Ensure the quantity doesn't go below the minimum
                    CurrentQuantity.Value = MinimumQuantity.Value;
                }
                else
                {
                    // Increment the number in the quantity box
                    CurrentQuantity.Value += 1;
                }
            }
            else
            {
                // Ensure the quantity doesn't go above the maximum
                CurrentQuantity.Value = MaximumQuantity.Value;
            }
        }

        /// <summary>
        /// With min 1 and max 10: 5 becomes 4, 1 or 0 becomes 1, and 15 is first clamped to 10.
        /// </summary>
        public void DecrementQuantity()
        {
            if (CurrentQuantity.Value > MinimumQuantity.Value)
            {
                if (CurrentQuantity.Value > MaximumQuantity.Value)
                {
                    // Ensure the quantity doesn't exceed the maximum
                    CurrentQuantity.Value = MaximumQuantity.Value;
                }
                else
                {
                    // Decrement the number in the quantity box
                    CurrentQuantity.Value -= 1;
                }
            }
            else
            {
                // Ensure the quantity doesn't go below the minimum
                CurrentQuantity.Value = MinimumQuantity.Value;
            }
        }

        /// <summary>
        /// Exposes the protected rule setup so that an owner can add these rules to a validator it
        /// holds.
        /// </summary>
        public void ConfigureValidationRules(ValidationHelper validator)
        {
            AddValidationRules(validator);
        }

        protected override void AddValidationRules(ValidationHelper validator)
        {
            base.AddValidationRules(validator);

            // The messages are built inside the lambdas, so they show the bounds in force when the
            // rule is checked, not when it was added.
            validator.AddRule(nameof(CurrentQuantity),
                () => RuleResult.Assert(CurrentQuantity.Value <= MaximumQuantity.Value,
                $"Quantity cannot be more than {MaximumQuantity.Value}."));

            validator.AddRule(nameof(CurrentQuantity),
                () => RuleResult.Assert(CurrentQuantity.Value >= MinimumQuantity.Value,
                $"Quantity cannot be less than {MinimumQuantity.Value}"));
        }
    }
}
