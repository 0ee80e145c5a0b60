/*
 * Abstracts the WiX Burn bootstrapper application so other code can subscribe to its events and
 * reach the engine and dispatcher without a concrete class. The engine and dispatcher are handed
 * in through the two setter methods, and EngineInitialized reports a separate flag. The events
 * mirror the Burn callbacks and are declared roughly in phase order: startup and shutdown, then
 * detect, then plan, then apply with its elevation, registration, cache and execute steps.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IBootstrapper
    {
        /// <summary>
        /// Both properties are get-only here, so through this interface they can be supplied only
        /// by SetEngine and SetDispatcher.
        /// </summary>
        IEngine InstallEngine { get; }
        IDispatcher Dispatcher { get; }
        /// <summary>
        /// A flag of the same kind is passed as engineInitialized to IManagerCollection.Initialize
        /// and IManagerFactory.Build.
        /// </summary>
        bool EngineInitialized { get; }
        void SetEngine(IEngine engine);
        void SetDispatcher(IDispatcher dispatcher);
        event EventHandler<StartupEventArgs> Startup;
        event EventHandler<ShutdownEventArgs> Shutdown;
        event EventHandler<SystemShutdownEventArgs> SystemShutdown;
        /// <summary>
        /// Detection events: the whole phase is bracketed by DetectBegin and DetectComplete, and
        /// the per-package events by DetectPackageBegin and DetectPackageComplete.
        /// </summary>
        event EventHandler<DetectBeginEventArgs> DetectBegin;
        event EventHandler<DetectPriorBundleEventArgs> DetectPriorBundle;
        event EventHandler<DetectRelatedBundleEventArgs> DetectRelatedBundle;
        event EventHandler<DetectPackageBeginEventArgs> DetectPackageBegin;
        event EventHandler<DetectRelatedMsiPackageEventArgs> DetectRelatedMsiPackage;
        event EventHandler<DetectTargetMsiPackageEventArgs> DetectTargetMsiPackage;
        event EventHandler<DetectMsiFeatureEventArgs> DetectMsiFeature;
        event EventHandler<DetectPackageCompleteEventArgs> DetectPackageComplete;
        event EventHandler<DetectCompleteEventArgs> DetectComplete;
        /// <summary>
        /// Planning events follow the same shape as detection: begin, per-package events, then
        /// complete.
        /// </summary>
        event EventHandler<PlanBeginEventArgs> PlanBegin;
        event EventHandler<PlanRelatedBundleEventArgs> PlanRelatedBundle;
        event EventHandler<PlanPackageBeginEventArgs> PlanPackageBegin;
        event EventHandler<PlanTargetMsiPackageEventArgs> PlanTargetMsiPackage;
        event EventHandler<PlanMsiFeatureEventArgs> PlanMsiFeature;
        event EventHandler<PlanPackageCompleteEventArgs> PlanPackageComplete;
        event EventHandler<PlanCompleteEventArgs> PlanComplete;
        /// <summary>
        /// Apply events run from ApplyBegin to ApplyComplete and enclose elevation, registration,
        /// caching and execution.
        /// </summary>
        event EventHandler<ApplyBeginEventArgs> ApplyBegin;
        event EventHandler<ElevateEventArgs> Elevate;
        event EventHandler<RegisterBeginEventArgs> RegisterBegin;
        event EventHandler<RegisterCompleteEventArgs> RegisterComplete;
        event EventHandler<UnregisterBeginEventArgs> UnregisterBegin;
        event EventHandler<UnregisterCompleteEventArgs> UnregisterComplete;
        event EventHandler<CacheBeginEventArgs> CacheBegin;
        event EventHandler<CachePackageBeginEventArgs> CachePackageBegin;
        event EventHandler<CacheAcquireBeginEventArgs> CacheAcquireBegin;
        event EventHandler<CacheAcquireProgressEventArgs> CacheAcquireProgress;
        event EventHandler<ResolveSourceEventArgs> ResolveSource;
        event EventHandler<CacheAcquireCompleteEventArgs> CacheAcquireComplete;
        event EventHandler<CacheVerifyBeginEventArgs> CacheVerifyBegin;
        event EventHandler<CacheVerifyCompleteEventArgs> CacheVerifyComplete;
        event EventHandler<CachePackageCompleteEventArgs> CachePackageComplete;
        event EventHandler<CacheCompleteEventArgs> CacheComplete;
        event EventHandler<ExecuteBeginEventArgs> ExecuteBegin;
        event EventHandler<ExecutePackageBeginEventArgs> ExecutePackageBegin;
        event EventHandler<ExecutePatchTargetEventArgs> ExecutePatchTarget;
        event EventHandler<ErrorEventArgs> Error;
        event EventHandler<ProgressEventArgs> Progress;
        event EventHandler<ExecuteMsiMessageEventArgs> ExecuteMsiMessage;
        event EventHandler<ExecuteFilesInUseEventArgs> ExecuteFilesInUse;
        event EventHandler<ExecutePackageCompleteEventArgs> ExecutePackageComplete;
        event EventHandler<ExecuteCompleteEventArgs> ExecuteComplete;
        event EventHandler<RestartRequiredEventArgs> RestartRequired;
        event EventHandler<ApplyCompleteEventArgs> ApplyComplete;
        /// <summary>
        /// ExecuteProgress is declared after ApplyComplete, but declaration order does not decide
        /// when an event is raised.
        /// </summary>
        event EventHandler<ExecuteProgressEventArgs> ExecuteProgress;
    }
}
