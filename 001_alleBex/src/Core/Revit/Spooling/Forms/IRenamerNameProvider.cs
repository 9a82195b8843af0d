/*
 * Implementers expose a single read-only string, NameSource, and nothing else.
 */
namespace alleBex.Core.Revit.Spooling.Forms
{
  internal interface IRenamerNameProvider
  {
    string NameSource { get; }
  }
}
