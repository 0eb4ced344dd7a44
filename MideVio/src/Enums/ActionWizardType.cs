/*
 * Two cases that tell whether a wizard action adds an entry or edits one.
 */
namespace MideVio.Enums;

public enum ActionWizardType
{
    Add,
    Edit
}
