/*
 * Declares the outcome codes a run can report.
 */
namespace alleBex;

internal enum RunStatus
{
	/// <summary>
	/// Value zero, so an unset RunStatus reads as Success.
	/// </summary>
	Success,
	ConfigError,
	MissingFamily,
	Thrown,
	TryDifferentAngle,
	RunOutOfAngle,
	OtherFailure
}
