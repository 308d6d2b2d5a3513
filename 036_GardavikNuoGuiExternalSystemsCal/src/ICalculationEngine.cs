/*
 * Declares a calculation engine that is started with Calculate and stopped with Kill. It exposes
 * exit state, success, progress and results, and raises CalculationHasExited when the calculation
 * ends.
 */
using System;
using Gardavik.NuoGui.DomainModel.ResultsModel;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public interface ICalculationEngine
    {
    
        void Calculate();

   
        bool HasExited { get; }

       
        bool HasSucceeded { get; }

    
        void Kill();

       
        event EventHandler<CalculationHasEndedEventArgs> CalculationHasExited;

        
        ProcessProgress Progress { get; }

        
        ModuleResults Results { get; }
    }
}
