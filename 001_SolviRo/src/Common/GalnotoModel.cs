/*
 * Gives models a validation entry point built on the DataAnnotations Validator. Each read of
 * IsValid clears the stored errors, validates all property attributes of the object, and turns
 * each failing result into one GalnotoValidationError per member name. ValidationErrors then
 * exposes a copy of what the most recent IsValid read found, so callers must read IsValid first.
 * Both members are left out when the model is serialized with Newtonsoft.Json.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SolviRo.Interface;
using Newtonsoft.Json;

namespace SolviRo.Common
{
    public abstract class GalnotoModel : IGalnotoModelValidation
    {
        private List<GalnotoValidationError> _validationErrors;

        public GalnotoModel()
        {
            _validationErrors = new List<GalnotoValidationError>();
        }

        /// <summary>
        /// A property that re-runs the full validation on every read and rewrites the error list as
        /// a side effect.
        /// </summary>
        [JsonIgnore]
        public bool IsValid => Validate();

        private bool Validate()
        {
            _validationErrors?.Clear();

            var results = Validate(null);
            var modelresults = results.ToList();

            if (modelresults.Any())
            {
                foreach (var validationResult in modelresults)
                {
                    var message = validationResult.ErrorMessage;
                    // Results without member names, for example from a class-level check, make
                    // IsValid false but add no entry, so ValidationErrors can be empty while
                    // IsValid is false; a result naming two members adds two entries.
                    if (validationResult.MemberNames.Any())
                    {
                        foreach (var name in validationResult.MemberNames)
                        {
                            var err = new GalnotoValidationError
                            {
                                Error = message,
                                Member = name
                            };

                            _validationErrors.Add(err);
                        }
                    }
                }

                return false;
            }

            return true;
        }

        [JsonIgnore]
        public List<GalnotoValidationError> ValidationErrors
        {
            get
            {
                if (_validationErrors == null)
                {
                    _validationErrors = new List<GalnotoValidationError>();
                }

                // Distinct compares references here, because GalnotoValidationError does not
                // override equality, so identical messages are not merged. A copy is returned each
                // time.
                return _validationErrors.Distinct().ToList();
            }
            // Replaces the list that the next IsValid read clears and refills.
            set { _validationErrors = value; }
        }

        private IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var vResults = new List<ValidationResult>();
            var vc = new ValidationContext(this, null, null);
            // Passing true makes TryValidateObject check every validation attribute on the
            // properties, not only Required ones; nested objects in properties are not validated.
            var isValid = Validator.TryValidateObject(vc.ObjectInstance, vc, vResults, true);

            if (!isValid)
            {
                // The results are yielded only after the whole object has been validated.
                foreach (var validationResult in vResults)
                {
                    yield return validationResult;
                }
            }
        }
    }
}
