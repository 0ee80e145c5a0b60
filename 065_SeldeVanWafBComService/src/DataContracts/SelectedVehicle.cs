/*
 * The current vehicle as the service reports it: who selected it and when, its identity and
 * profile, and its VDA vehicle specification (chassis, model, VIN and variants).
 */
using System;
using System.Runtime.Serialization;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BComService.DataContracts
{
    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class SelectedVehicle
    {
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public DateTime SelectionDate { get; set; }

        [DataMember]
        public Vehicle Vehicle { get; set; }

        [DataMember]
        public VdaSpecifications VdaSpecifications { get; set; }
    }

    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class Vehicle
    {
        [DataMember]
        public ChassisId ChassisId { get; set; }

        [DataMember]
        public string LicenseNumber { get; set; }

        [DataMember]
        public string VehicleId { get; set; }

        [DataMember]
        public string Vin { get; set; }

        [DataMember]
        public string VehicleProfile { get; set; }

        [DataMember]
        public string ProductGeneration { get; set; }

        [DataMember]
        public string ProductCategory { get; set; }

        [DataMember]
        public string Product { get; set; }
    }

    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class VdaSpecifications
    {
        [DataMember]
        public VehicleSpecificationType VehicleSpecifications { get; set; }
    }

    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class VehicleSpecificationType
    {
        [DataMember]
        public int chassisNo { get; set; }

        [DataMember]
        public string chassisSerie { get; set; }

        [DataMember]
        public string model { get; set; }

        [DataMember]
        public string VINNumber { get; set; }

        [DataMember]
        public VariantType[] variants { get; set; }
    }

    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class VariantType
    {
        [DataMember]
        public string variantCode { get; set; }

        [DataMember]
        public string variantFamily { get; set; }
    }
}
