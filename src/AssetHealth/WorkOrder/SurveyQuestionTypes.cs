/*
 * Five question kinds, from free text to score, numbered 0 to 4.
 */
namespace Zenlanix.Fleet.Services.AssetHealth.WorkOrder
{
    public enum SurveyQuestionTypes
{
	SingleLineText,
	MultipleLineText,
	Choose,
	YesOrNo,
	Score,
}
}
