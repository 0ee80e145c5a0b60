/*
 * Describes a delivered software package for a chassis: what was ordered, when, its operation, its
 * hardware part numbers and the control units it affects. A package carries an ESW job id, an ISW
 * job id or both, and those two ids alone decide identity in Equals. Used and report-as-unused
 * flags are kept apart so that a package already used cannot be reported as unused. Nodes derives
 * the affected nodes from the control units.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Package : ObservableObject, IEquatable<Package>
    {
        private bool reportAsUnused;
        private bool isUsed;

        /// <summary>
        /// The two job ids are the package's identity for Equals and drive IsEswIncluded and
        /// IsIswIncluded.
        /// </summary>
        private string eswJobId;
        private string iswJobId;
        private ChassisId chassisId;
        private DateTime dateOrdered;
        private string description;
        private string commercialPartNumber;
        private Operation operation;
        private string operationId;
        private ObservableCollection<string> hardwarePartNumbers;
        private ObservableCollection<AffectedControlUnit> affectedControlUnits;

        /// <summary>
        /// Included means the job id is neither null nor empty, so an empty string counts as not
        /// included even though Equals treats it as a set id.
        /// </summary>
        public bool IsEswIncluded
        {
            get { return !string.IsNullOrEmpty(EswJobId); }
        }

        public bool IsIswIncluded
        {
            get { return !string.IsNullOrEmpty(IswJobId); }
        }

        public ObservableCollection<AffectedControlUnit> AffectedControlUnits
        {
            get
            {
                return affectedControlUnits;
            }

            set
            {
                if (affectedControlUnits == value)
                {
                    return;
                }

                affectedControlUnits = value;
                RaisePropertyChanged(() => AffectedControlUnits);
            }
        }

        public bool ReportAsUnused
        {
            get
            {
                return reportAsUnused;
            }

            set
            {
                // Setting true on a used package throws InvalidOperationException before any
                // change; setting false is always allowed. The check runs even when the value is
                // unchanged.
                if (IsUsed & value)
                {
                    throw new InvalidOperationException("A package can't be reported as unused when it was already used.");
                }

                if (reportAsUnused == value)
                {
                    return;
                }

                reportAsUnused = value;
                RaisePropertyChanged(() => ReportAsUnused);
            }
        }

        public bool IsUsed
        {
            get
            {
                return isUsed;
            }

            set
            {
                if (isUsed == value)
                {
                    return;
                }

                isUsed = value;
                RaisePropertyChanged(() => IsUsed);
            }
        }

        public string EswJobId
        {
            get
            {
                return eswJobId;
            }

            set
            {
                if (eswJobId == value)
                {
                    return;
                }

                eswJobId = value;
                RaisePropertyChanged(() => EswJobId);
            }
        }

        public string IswJobId
        {
            get
            {
                return iswJobId;
            }

            set
            {
                if (iswJobId == value)
                {
                    return;
                }

                iswJobId = value;
                RaisePropertyChanged(() => IswJobId);
            }
        }

        public ChassisId ChassisId
        {
            get
            {
                return chassisId;
            }

            set
            {
                if (chassisId == value)
                {
                    return;
                }

                chassisId = value;
                RaisePropertyChanged(() => ChassisId);
            }
        }

        public DateTime DateOrdered
        {
            get
            {
                return dateOrdered;
            }

            set
            {
                if (dateOrdered == value)
                {
                    return;
                }

                dateOrdered = value;
                RaisePropertyChanged(() => DateOrdered);
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                if (description == value)
                {
                    return;
                }

                description = value;
                RaisePropertyChanged(() => Description);
            }
        }

        public string CommercialPartNumber
        {
            get
            {
                return commercialPartNumber;
            }

            set
            {
                if (commercialPartNumber == value)
                {
                    return;
                }

                commercialPartNumber = value;
                RaisePropertyChanged(() => CommercialPartNumber);
            }
        }

        public Operation Operation
        {
            get
            {
                return operation;
            }

            set
            {
                if (operation == value)
                {
                    return;
                }

                operation = value;
                RaisePropertyChanged(() => Operation);
            }
        }

        public string OperationId
        {
            get
            {
                return operationId;
            }

            set
            {
                if (operationId == value)
                {
                    return;
                }

                operationId = value;
                RaisePropertyChanged(() => OperationId);
            }
        }

        public ObservableCollection<string> HardwarePartNumbers
        {
            get
            {
                return hardwarePartNumbers;
            }

            set
            {
                if (hardwarePartNumbers == value)
                {
                    return;
                }

                hardwarePartNumbers = value;
                RaisePropertyChanged(() => HardwarePartNumbers);
            }
        }

        public ObservableCollection<Node> Nodes
        {
            get
            {
                // Built fresh on each read from the backing field. Only control units with
                // affected hardware and a node with a NodeId contribute, in their order, and
                // duplicates are kept.
                var newNodes =
                    affectedControlUnits
                        .Where(
                            hw =>
                            hw.AffectedHardware != null && hw.Node != null && hw.Node.NodeId != null)
                        .Select(hw => hw.Node);

                return newNodes.AsObservableCollection();
            }
        }

        /// <summary>
        /// Identity is the pair of job ids; chassis, dates, description and the other fields are
        /// ignored. Each id must be null on both packages or set on both, and the set ids are then
        /// compared with string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        public bool Equals(Package other)
        {
            if (other == null)
            {
                return false;
            }

            // A null id on only one side decides inequality: Esw "E1"/Isw null against Esw
            // "E1"/Isw "I1" passes this check and fails the next.
            if ((other.EswJobId == null && EswJobId != null) || (EswJobId == null && other.EswJobId != null))
            {
                return false;
            }

            if ((other.IswJobId == null && IswJobId != null) || (IswJobId == null && other.IswJobId != null))
            {
                return false;
            }

            // Two packages with no ids at all are equal to each other. An empty string is a set id
            // here, so "" only equals "".
            if (IswJobId == null && other.IswJobId == null && EswJobId == null && other.EswJobId == null)
            {
                return true;
            }
            else if (IswJobId != null && other.IswJobId != null && EswJobId == null && other.EswJobId == null)
            {
                return IswJobId.Equals(other.IswJobId);
            }
            else if (IswJobId == null && other.IswJobId == null && EswJobId != null && other.EswJobId != null)
            {
                return EswJobId.Equals(other.EswJobId);
            }
            else if (IswJobId != null && other.IswJobId != null && EswJobId != null && other.EswJobId != null)
            {
                return EswJobId.Equals(other.EswJobId) && IswJobId.Equals(other.IswJobId);
            }

            return false;
        }
    }
}
