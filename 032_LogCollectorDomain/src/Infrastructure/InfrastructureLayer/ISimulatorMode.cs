namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public interface ISimulatorMode
    {
        void SetSimulatorOn();

        void SetSimulatorOff();

        bool GetSimulatorMode();
    }
}
