/*
 * Defines a generic delegate that takes an existing-task array plus one new task and returns a
 * bool.
 */
namespace alleBex {
    internal delegate bool DuplicateTaskCheck<ElementType2>(ElementType2[] existingTasks, ElementType2 newTask);
}
