/*
 * Reads and updates an XML file at a fixed path whose items pair a ChassisSeries value with a
 * Kdftg value, looking for the pair "TT"/"T". HasChassisTT and HasChassisSeries only read the
 * file. SetChassisSeriesKdftgs adds or removes that pair and writes the file back only when the
 * item count changed. Each public call deserializes the file again, so nothing is cached between
 * calls.
 */
using System;
using System.Linq;
using LogCollectorDomain.Model.DomainLayer.Design;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects.Chassis;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class ChassisSeries : IChassisSeries
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _path;
        private readonly ICollectorXmlSerializer<ChassisSeriesKdftgs> _collectorXmlSerializer;

        public ChassisSeries(ICollectorIO collectorIo, string path)
        {
            _collectorIo = collectorIo;
            _path = path;
            // Singleton<T> keeps one instance per closed generic type, so every ChassisSeries
            // shares this serializer; the serializer type needs a private or protected
            // parameterless constructor, or this line throws SingletonException.
            _collectorXmlSerializer = Singleton<CollectorXmlSerializer<ChassisSeriesKdftgs>>.Instance;
        }

        public bool HasChassisTT()
        {
            var chassisSeriesKdftgs = _collectorXmlSerializer.DeserializeByPath(_path);
            // A file whose Items array is null counts as not containing the pair.
            if (chassisSeriesKdftgs.Items != null)
            {
                return Enumerable.Any(chassisSeriesKdftgs.Items,
                       chassisSeriesKdftg => chassisSeriesKdftg.ChassisSeries.Equals("TT") && chassisSeriesKdftg.Kdftg.Equals("T"));
            }

            return false;
        }

        /// <summary>
        /// With true, adds the pair unless it is already present; with false, removes the first
        /// matching item; when Items is null nothing happens.
        /// </summary>
        public void SetChassisSeriesKdftgs(bool hasChassisSeriesKdtfgs)
        {
            var chassisSeriesKdftgs = _collectorXmlSerializer.DeserializeByPath(_path);
            if (chassisSeriesKdftgs.Items != null)
            {
                int itemsCountDeserialized = chassisSeriesKdftgs.Items.Length;

                if (hasChassisSeriesKdtfgs)
                {
                    // HasChassisSeries reads the file a second time; if the pair already exists,
                    // this returns without writing.
                    if (HasChassisSeries())
                    {
                        return;
                    }

                    chassisSeriesKdftgs = AddChassisSeriesTT(chassisSeriesKdftgs);
                }
                else
                {
                    chassisSeriesKdftgs = RemoveChassisSeriesTT(chassisSeriesKdftgs);
                }

                // Adding or removing changes the length by one, so an equal length means nothing
                // changed and the write is skipped; e.g. three items with one "TT"/"T" under false
                // become two and are saved.
                if (chassisSeriesKdftgs.Items.Length != itemsCountDeserialized)
                {
                    _collectorXmlSerializer.Serialize(chassisSeriesKdftgs, _path);
                }
            }
        }

        /// <summary>
        /// Gets has chassis series.
        /// </summary>
        public bool HasChassisSeries()
        {
            // Checks that the file exists first, so a missing file yields false rather than being
            // deserialized.
            return _collectorIo.CheckFileExists(_path) && HasChassisTT();
        }

        private static ChassisSeriesKdftgs AddChassisSeriesTT(ChassisSeriesKdftgs chassisSeriesKdftgs)
        {
            //Create new list and convert it into an array, because chassisSeriesKdftgs is an array          
            var chassisSeriesKdftgList = chassisSeriesKdftgs.Items.ToList();
            chassisSeriesKdftgList.Add(new ChassisSeriesKdftgsChassisSeriesKdftg
            {
                ChassisSeries = "TT",
                Kdftg = "T"
            });
            // Items is reassigned on the argument itself, so the caller's object is changed as
            // well as returned.
            chassisSeriesKdftgs.Items = chassisSeriesKdftgList.ToArray();
            return chassisSeriesKdftgs;
        }

        private static ChassisSeriesKdftgs RemoveChassisSeriesTT(ChassisSeriesKdftgs chassisSeriesKdftgs)
        {
            var wasFound = false;
            var chassisSeriesKdftgList = new System.Collections.Generic.List<ChassisSeriesKdftgsChassisSeriesKdftg>();
            // Stops at the first item that matches, so any later duplicates stay in the file.
            foreach (var chassisSeriesKdftg in chassisSeriesKdftgs.Items)
            {
                if (chassisSeriesKdftg.ChassisSeries.Equals("TT") && chassisSeriesKdftg.Kdftg.Equals("T"))
                {
                    //Create new list and convert it into an array,because chassisSeriesKdftgs is an array          
                    chassisSeriesKdftgList = chassisSeriesKdftgs.Items.ToList();
                    chassisSeriesKdftgList.Remove(chassisSeriesKdftg);

                    wasFound = true;
                    break;
                }
            }

            // When no item matched, Items stays the original array and its length is unchanged.
            if (wasFound)
            {
                chassisSeriesKdftgs.Items = chassisSeriesKdftgList.ToArray();
            }

            return chassisSeriesKdftgs;
        }
    }
}
