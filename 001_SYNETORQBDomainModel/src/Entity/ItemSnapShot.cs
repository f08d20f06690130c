/*
 * Snapshot of an item, sub-item or interaction, stored as a file reference, a string or raw bytes.
 * It carries a Sign value, a creation time and the related Item in ItemObj.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class ItemSnapShot : BaseEntity
    {
        public virtual Item ItemObj { get; set; }

        public string Sid { get; set; }
        public ItemSnapShotType SnapshotType { get; set; }
        public string Item { get; set; }
        public string Subitem { get; set; }
        public string Interaction { get; set; }
        public string SnapshotFile { get; set; }
        public string SnapshotString { get; set; }
        public byte[] SnapshotBinary { get; set; }
        public string Sign { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
