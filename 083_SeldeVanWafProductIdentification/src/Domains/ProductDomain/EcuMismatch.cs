/*
 * Summarizes how one control unit node differs between the vehicle and the central record, and
 * writes those differences as notes to the product history. The constructor copies the mismatch
 * types from the node and keeps hardware, sub-hardware and software types only when neither side
 * is missing and the node is not a vendor node. LogToProductHistory then uses those types to
 * choose which per-module comparisons to run. Each comparison groups components by module, drops
 * part numbers present on both sides, and writes one note per module that still has leftovers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class EcuMismatch
    {
        /// <summary>
        /// May be null; then the name, mismatch and lock properties keep their defaults and
        /// CentralDataImage returns null.
        /// </summary>
        private INode node;
        private int physicalHardwareCount;
        private int centralHardwareCount;
        private int physicalSubHardwareCount;
        private int centralSubHardwareCount;
        public string EcuName { get; private set; }

        public string EcuShortName { get; private set; }

        public string ChassisId
        {
            get
            {
                // Any exception while reaching the physical node's chassis id, such as a null node
                // or a null physical node, gives an empty string.
                try
                {
                    return node.PhysicalNode.ChassisId.ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public MismatchType? PhysicalNodeMissing { get; private set; }

        public MismatchType? CentralNodeMissing { get; private set; }

        public bool IsCentralNodeLocked { get; private set; }

        public object CentralDataImage
        {
            get
            {
                if (node == null)
                {
                    return null;
                }
                // Shows the lock image when the central node is locked, otherwise the boxed
                // central-missing type, which may itself be null.
                return IsCentralNodeLocked ? ImageTypeSmall.VehicleLock : (object)CentralNodeMissing;
            }
        }

        public MismatchType? HardwareMismatch { get; private set; }

        public MismatchType? SubHardwareMismatch { get; private set; }
        
        public MismatchType? SoftwareMismatch { get; private set; }
        
        public string PhysicalHardware { get; private set; }

        public string CentralHardware { get; private set; }

        public string PhysicalSoftware { get; private set; }

        public string CentralSoftware { get; private set; }

        public INode Node
        {
            get { return node; }
        }

        public EcuMismatch(INode node)
        {
            this.node = node;

            if (node != null)
            {
                EcuName = node.DefaultCaption;
                EcuShortName = node.DefaultShortName;

                this.PhysicalNodeMissing = node.Mismatch.PhysicalNodeMissing;
                this.CentralNodeMissing = node.Mismatch.CentralNodeMissing;

                // Locked only when a central node exists and reports itself locked.
                IsCentralNodeLocked = node.CentralNode != null && node.CentralNode.IsLocked;
                // Both missing flags must have a value equal to None, and a null flag counts as
                // not matching. For example, a null PhysicalNodeMissing leaves all three types
                // null, and LogToProductHistory then writes nothing.
                if ((PhysicalNodeMissing != null && PhysicalNodeMissing.Value == MismatchType.None) && (CentralNodeMissing != null && CentralNodeMissing.Value == MismatchType.None) && !node.IsVendorNode)
                {
                    HardwareMismatch = node.Mismatch.HardwareMismatch;
                    SubHardwareMismatch = node.Mismatch.SubHardwareMismatch;
                    SoftwareMismatch = node.Mismatch.SoftwareMismatch;
                }
                else
                {
                    HardwareMismatch = null;
                    SubHardwareMismatch = null;
                    SoftwareMismatch = null;
                }
            }
        }

        /// <summary>
        /// Needs both a central and a physical node, and every note gets the same title. Notes are
        /// written in the order hardware, sub-hardware, software, then data, and a software
        /// mismatch triggers both the software and the data comparison.
        /// </summary>
        public void LogToProductHistory(IProductHistoryManager productHistoryManager, IEswpsProduct product)
        {
            if (node.CentralNode != null && node.PhysicalNode != null)
            {
                if (HardwareMismatch != null && !HardwareMismatch.Equals(MismatchType.None))
                {
                    LogHardwareComponentsToProductHistory(productHistoryManager, product, "VDA Mismatch");
                }

                if (SubHardwareMismatch != null && !SubHardwareMismatch.Equals(MismatchType.None))
                {
                    LogSubHardwareComponentsToProductHistory(productHistoryManager, product, "VDA Mismatch");
                }
                if (SoftwareMismatch != null && !SoftwareMismatch.Equals(MismatchType.None))
                {
                    LogSoftwareComponentsToProductHistory(productHistoryManager, product, "VDA Mismatch");
                    LogDataComponentsToProductHistory(productHistoryManager, product, "VDA Mismatch");
                }
            }
        }


        private void LogHardwareComponentsToProductHistory(IProductHistoryManager productHistoryManager, IEswpsProduct product, string title)
        {
            // When either hardware text is empty, the note reports the two count fields instead of
            // the texts.
            if (string.IsNullOrEmpty(PhysicalHardware) || string.IsNullOrEmpty(CentralHardware))
            {
                var items = string.Format("{0}: Product Hardware Components ({1}), VDA Hardware Components ({2}), type: {3}.", Node.DefaultCaption, physicalHardwareCount, centralHardwareCount, HardwareMismatch);
                productHistoryManager.AddNote(product, title, items);
                return;
            }
            var item = string.Format("{0}: Product ({1}), VDA ({2}), type: {3}.", Node.DefaultCaption, PhysicalHardware, CentralHardware, HardwareMismatch);
            productHistoryManager.AddNote(product, title, item);
        }

        private void LogSubHardwareComponentsToProductHistory(IProductHistoryManager productHistoryManager, IEswpsProduct product, string title)
        {
            // Only components flagged IsSubHardWare take part, and all other hardware is ignored
            // here.
            var physicalSubHardware = node.PhysicalNode.HardwareComponents.FindAll(s => s.IsSubHardWare);
            var centralSubHardware = node.CentralNode.HardwareComponents.FindAll(s => s.IsSubHardWare);

            // Modules come from the central list only, so a module that exists only on the vehicle
            // gets no note.
            foreach (var module in GetAllModules(centralSubHardware))
            {
                var physicalComponents = GetAllComponentsWithModule(physicalSubHardware, module);
                var centralComponents = GetAllComponentsWithModule(centralSubHardware, module);

                // The loop walks a copy because centralComponents is changed inside it, and
                // removing from the list being enumerated would throw InvalidOperationException.
                var subHardwareComponents = new List<HardwareComponent>(centralComponents);
                foreach (var subHardwareComponent in subHardwareComponents)
                {
                    // Each match removes one occurrence from each side using the list's default
                    // equality. For example, central A,B and vehicle B,C leave central A and
                    // vehicle C, and the note lists C as product and A as central.
                    if (physicalComponents.Contains(subHardwareComponent))
                    {
                        physicalComponents.Remove(subHardwareComponent);
                        centralComponents.Remove(subHardwareComponent);
                    }
                }

                if (centralComponents.Count != 0 || physicalComponents.Count != 0)
                {
                    var items = string.Format("{0}. Module: {1}. Product Part Numbers ({2}), VDA Part Numbers ({3}), type: {4}.", Node.DefaultCaption, module, string.Join(", ", physicalComponents.Select(component => component.PartNumber).ToArray()), string.Join(", ", centralComponents.Select(component => component.PartNumber).ToArray()), SubHardwareMismatch);

                    productHistoryManager.AddNote(product, title, items);
                }
            }
        }

        private void LogSoftwareComponentsToProductHistory(IProductHistoryManager productHistoryManager, IEswpsProduct product, string title)
        {
            // Only public software components are compared.
            var physicalSoftware = node.PhysicalNode.SoftwareComponents.FindAll(s => s.IsPublic);
            var centralSoftware = node.CentralNode.SoftwareComponents.FindAll(s => s.IsPublic);

            foreach (var module in GetAllModules(centralSoftware))
            {
                var physicalComponents = GetAllComponentsWithModule(physicalSoftware, module);
                var centralComponents = GetAllComponentsWithModule(centralSoftware, module);

                // Same copy-then-remove matching as for sub-hardware, so only the unmatched part
                // numbers of each side remain.
                var softwareComponents = new List<SoftwareComponent>(centralComponents);
                foreach (var softwareComponent in softwareComponents)
                {
                    if (physicalComponents.Contains(softwareComponent))
                    {
                        physicalComponents.Remove(softwareComponent);
                        centralComponents.Remove(softwareComponent);
                    }
                }

                if (centralComponents.Count != 0 || physicalComponents.Count != 0)
                {
                    var items = string.Format("{0}. Module: {1}. Product Part Numbers ({2}), VDA Part Numbers ({3}), type: {4}.", Node.DefaultCaption, module, string.Join(", ", physicalComponents.Select(component => component.PartNumber).ToArray()), string.Join(", ", centralComponents.Select(component => component.PartNumber).ToArray()), SoftwareMismatch);

                    productHistoryManager.AddNote(product, title, items);
                }
            }
        }

        private void LogDataComponentsToProductHistory(IProductHistoryManager productHistoryManager, IEswpsProduct product, string title)
        {
            // Data modules come from the physical node's list, unlike hardware and software, which
            // use the central list, and data components are not filtered first.
            foreach (var module in GetAllModules(Node.PhysicalNode.DataComponents))
            {
                var physicalComponents = GetAllComponentsWithModule(Node.PhysicalNode.DataComponents, module);
                var centralComponents = GetAllComponentsWithModule(Node.CentralNode.DataComponents, module);

                var dataComponents = new List<DataComponent>(centralComponents);
                foreach (var dataComponent in dataComponents)
                {
                    if (physicalComponents.Contains(dataComponent))
                    {
                        physicalComponents.Remove(dataComponent);
                        centralComponents.Remove(dataComponent);
                    }
                }

                if (centralComponents.Count != 0 || physicalComponents.Count != 0)
                {
                    // The type shown is SoftwareMismatch, the value that triggered this
                    // comparison.
                    var items = string.Format("{0}. Module: {1}. Product Part Numbers ({2}), VDA Part Numbers ({3}), type: {4}.", Node.DefaultCaption, module, string.Join(", ", physicalComponents.Select(component => component.PartNumber).ToArray()), string.Join(", ", centralComponents.Select(component => component.PartNumber).ToArray()), SoftwareMismatch);

                    productHistoryManager.AddNote(product, title, items);
                }
            }
        }

        private List<HardwareComponent> GetAllComponentsWithModule(List<HardwareComponent> components, string module)
        {
            // Module names match ignoring case, while GetAllModules dedupes with exact comparison.
            // So spellings such as "A1" and "a1" each get their own pass over the same components.
            return components.Where(component => String.Equals(component.Module, module, StringComparison.InvariantCultureIgnoreCase)).ToList();
        }

        private List<SoftwareComponent> GetAllComponentsWithModule(List<SoftwareComponent> components, string module)
        {
            return components.Where(component => String.Equals(component.Module, module, StringComparison.InvariantCultureIgnoreCase)).ToList();
        }

        private List<DataComponent> GetAllComponentsWithModule(List<DataComponent> components, string module)
        {
            return components.Where(component => String.Equals(component.Module, module, StringComparison.InvariantCultureIgnoreCase)).ToList();
        }

        private List<string> GetAllModules(List<HardwareComponent> components)
        {
            // Keeps modules in first-seen order and compares them case-sensitively through
            // List.Contains, and a null module is kept once.
            var modules = new List<string>();

            foreach (var component in components)
            {
                if (!modules.Contains(component.Module))
                {
                    modules.Add(component.Module);
                }
            }

            return modules;
        }

        private List<string> GetAllModules(List<SoftwareComponent> components)
        {
            var modules = new List<string>();

            foreach (var component in components)
            {
                if (!modules.Contains(component.Module))
                {
                    modules.Add(component.Module);
                }
            }

            return modules;
        }

        private List<string> GetAllModules(List<DataComponent> components)
        {
            var modules = new List<string>();

            foreach (var component in components)
            {
                if (!modules.Contains(component.Module))
                {
                    modules.Add(component.Module);
                }
            }

            return modules;
        }
    }
}
