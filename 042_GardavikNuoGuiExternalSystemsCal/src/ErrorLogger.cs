/*
 * Turns building-simulation engine messages into user notifications. The abstract base `Log`
 * checks its arguments and lets the subclass confirm the message type. It then has the subclass
 * resolve the message id into a model object used as navigation data, converts the message's
 * parameters, and notifies through `Logger` with or without format arguments. The three subclasses
 * differ only in the message type they accept and in how `UniqueNumbers` resolves the id:
 * construction, generation or distribution net.
 */
using System;
using System.Globalization;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ConstructionErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal ConstructionErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            // Each logger is bound to one message type; a message of another type is rejected
            // before anything is logged.
            if (message.type != MessagesBuildingSimulationMessageType.Construction)
            {
                throw new InvalidOperationException(string.Format("Type mismatch between message {0} of type {1} and logger", ErrorKey, message.type));
            }
        }

        protected override object GetNavigationData(UniqueNumbers uniqueNumbers, MessagesBuildingSimulationMessage message)
        {
            // Only the resolved construction is used as navigation data; the four out values are
            // discarded.
            return uniqueNumbers.GetConstructionEx(message.Id, out var _, out var _, out var _, out var _);
        }
    }

    internal class GenerationErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal GenerationErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            if (message.type != MessagesBuildingSimulationMessageType.Generation)
            {
                throw new InvalidOperationException(string.Format("Type mismatch between message {0} of type {1} and logger", ErrorKey, message.type));
            }
        }

        protected override object GetNavigationData(UniqueNumbers uniqueNumbers, MessagesBuildingSimulationMessage message)
        {
            return uniqueNumbers.GetGeneration(message.Id);
        }
    }

    internal class DistributionNetErrorLogger : BuildingSimulationErrorLoggerBase
    {
        internal DistributionNetErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey)
        {
        }

        protected override void Validate(MessagesBuildingSimulationMessage message)
        {
            if (message.type != MessagesBuildingSimulationMessageType.Net)
            {
                throw new InvalidOperationException(string.Format("Type mismatch between message {0} of type {1} and logger", ErrorKey, message.type));
            }
        }

        protected override object GetNavigationData(UniqueNumbers uniqueNumbers, MessagesBuildingSimulationMessage message)
        {
            return uniqueNumbers.GetDistributionNet(message.Id);
        }
    }

    public abstract class BuildingSimulationErrorLoggerBase : ErrorLoggerBase
    {
        internal BuildingSimulationErrorLoggerBase(int engineErrorId, ErrorKey errorKey)
        {
            EngineErrorId = engineErrorId;
            ErrorKey = errorKey;
        }
        /// <summary>
        /// The engine-side error number this logger is registered for.
        /// </summary>
        public override int EngineErrorId { get; }
        protected ErrorKey ErrorKey { get; }


        internal virtual void Log(UniqueNumbers uniqueNumbers, MessagesBuildingSimulationMessage message)
        {
            if (uniqueNumbers == null)
            {
                throw new ArgumentNullException("uniqueNumbers");
            }
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            // Validation runs before navigation data is looked up, so the id is never resolved
            // against the wrong kind of object.
            Validate(message);
            
            var navitationData = GetNavigationData(uniqueNumbers, message);

            object[] parameters;
            // When the message has at least one parameter the key is formatted with them. With no
            // parameters, or an empty list, it is logged plain.
            if (TryParseParameters(message, out parameters))
            {
                Logger.NotifyUserFormat(navitationData, ErrorKey, parameters);
            }
            else
            {
                Logger.NotifyUser(ErrorKey, navitationData);
            }
        }

        protected abstract void Validate(MessagesBuildingSimulationMessage message);
        
        protected abstract object GetNavigationData(UniqueNumbers uniqueNumbers, MessagesBuildingSimulationMessage message);

        private bool TryParseParameters(MessagesBuildingSimulationMessage message, out object[] parameters)
        {
            // `Select` is deferred, so parsing, and any parse exception, happens when `ToArray`
            // runs. A null parameter list gives null here and leads to the unformatted path.
            var parameterValues = message.Parameters?
                .OrderBy(x => x.order)
                .Select(ParseParameter);
            parameters = parameterValues?.ToArray();
            return parameters != null && parameters.Any();
        }

        private object ParseParameter(MessagesBuildingSimulationMessageParameter parameter)
        {
            switch (parameter.type)
            {
                case MessagesBuildingSimulationMessageParameterType.@string:
                    return parameter.Value;
                case MessagesBuildingSimulationMessageParameterType.real:
                    // The invariant culture means "1.5" parses to 1.5 whatever the user's locale.
                    // Malformed text throws out of `Log`.
                    return double.Parse(parameter.Value, CultureInfo.InvariantCulture);
                case MessagesBuildingSimulationMessageParameterType.@int:
                    return int.Parse(parameter.Value, CultureInfo.InvariantCulture);
                default:
                    // Any parameter type other than string, real or int stops logging of the whole
                    // message.
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, parameter.type));
            }
        }

        internal bool DisplayAsError
        {
            get
            {
                ErrorDisplayInfoProvider  infoProvider;
                // True only when a display-info provider can be resolved and it marks this error
                // key at the Error problem level; without a provider this is false.
                return ServiceLocator.Container.TryResolve(out infoProvider) &&
                       infoProvider.Find(ErrorKey).ProblemLevel == ProblemLevel.Error;
            }
        }
    }
}
