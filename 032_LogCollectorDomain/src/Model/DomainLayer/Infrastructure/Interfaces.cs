using System;
using System.Collections.Generic;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;

namespace LogCollectorDomain.Model.DomainLayer.Infrastructure
{
    public interface ILogCollector
    {
        void Execute();
    }

    public interface IProcessWriter
    {
        void WriteToFile();
    }

    public interface IServiceDiagnostics
    {
        DiagnosticModel Get();

        void Set(DiagnosticModel diagnosticModel);
    }

    public interface IWcfTraceLevel
    {
        void SetTraceLevel();

        IList<WcfItemList> GetTraceLevel();
    }

    public interface IConfigFile
    {
        IList<ServiceConfig> ReturnConfig(List<string> configList);

        IEnumerable<AppenderConfig> GetAppenderConfigs(string configPath);

        string GetFileSize(string configPath, string appenderName);

        string GetNumberFiles(string configPath, string appenderName);
    }

    public interface ILogTechTool
    {
        void EnableLog();

        void DisableLog();
    }

    public interface IGradeXLogLevel
    {
        void EnableLog();

        void DisableLog();

        bool IsLogOn();
    }

    public interface ICollectorTraceLevel
    {
        void Save();
    }

    public interface IChassisSeries
    {
        bool HasChassisTT();

        bool HasChassisSeries();

        void SetChassisSeriesKdftgs(bool hasChassisSeriesKdtfgs);
    }

    public interface ICompaniesChassis
    {
        bool HasChassisTT();

        void SetCompaniesChassisSeries(bool hasCompaniesChassisSeries);
    }

    public interface ICollectorXmlSerializer<T>
    {
        T DeserializeByPath(string path);

        void Serialize(T value, string path);
    }

    public interface IWindowsService
    {
        void Start();

        void Stop();
    }

    public interface ICollectorProcess
    {
        void StartNonAdmin(string arguments);

        bool WaitForExit(TimeSpan timeout);

        void Kill();
    }

    public interface IBafServiceHost
    {
        bool IsEnable();
    }

    public interface IBafCoreUi
    {
        bool IsEnable();
    }
}
