using System.ComponentModel.DataAnnotations;

namespace MideVio.Presenters.Common;

public static class ModelDataValidation
{
    /// <summary>
    /// Checks the named properties of the model against their validation attributes and returns
    /// the first error message, or null when they are all valid.
    /// </summary>
    public static string? Validate(object model, List<string> propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            var property = model.GetType().GetProperty(propertyName);
            if (property == null) continue;
            var results = new List<ValidationResult>();
            var context = new ValidationContext(model) { MemberName = propertyName };
            if (!Validator.TryValidateProperty(property.GetValue(model), context, results))
                return results.First().ErrorMessage;
        }
        return null;
    }
}
