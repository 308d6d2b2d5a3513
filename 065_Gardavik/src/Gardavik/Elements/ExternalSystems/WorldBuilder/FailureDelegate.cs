/*
 * Declares the failure callback signature, which receives the reporting WorldBuilder and a
 * Failure.
 */
namespace Gardavik.Elements.ExternalSystems.WorldBuilder
{
    public delegate void FailureDelegate(WorldBuilder sender, Failure e);
}
