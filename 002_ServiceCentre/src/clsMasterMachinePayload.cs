using System;

namespace ServiceCentre
{
    /// <summary>
    /// A master (rental) machine: read by BusinessLayer.getMasterMachineForRental and saved by
    /// BusinessLayer.UpdateMasterMachine, which sets MachineId and Updated back on it.
    /// </summary>
    public class clsMasterMachinePayload
    {
        public long MachineId = 0;
        public string MachineName = "";
        public int MachineType = 0;
        public string PurchasedFrom = "";
        public string Description = "";
        public DateTime PurchaseDate;
        public float MachineCost = 0;
        public float RentRate = 0;
        public bool Available = false;
        public DateTime Updated;
    }
}
