/*
 * Keeps a named group with its own UID, number and active flag, whose members are stored as uint
 * values in CameraGroupCameraList. The constructor creates that list, so a new group never starts
 * with it null. Clone gives the copy its own list holding the same values in the same order,
 * duplicates included.
 */
using System;
using System.Collections.Generic;

namespace GARVAREN.VM.SysConf
{
  public class CameraGroup : ICloneable
	{
    #region private Members
    private uint cameraGroupUID;
		private bool cameraGroupActive;
		private string cameraGroupName;
		private uint cameraGroupNumber;
		private List<uint> cameraGroupCameraList;
		#endregion
    #region Properties
    public uint CameraGroupUID
		{
      get { return cameraGroupUID; }
      set { cameraGroupUID = value; }
    }

		public bool CameraGroupActive
		{
      get { return cameraGroupActive; }
      set { cameraGroupActive = value; }
    }

		public string CameraGroupName
		{
      get { return cameraGroupName; }
      set { cameraGroupName = value; }
    }

		public uint CameraGroupNumber
		{
      get { return cameraGroupNumber; }
      set { cameraGroupNumber = value; }
    }

		public List<uint> CameraGroupCameraList
		{
      get { return cameraGroupCameraList; }
      set { cameraGroupCameraList = value; }
    } 
		#endregion
    public CameraGroup() : base()
		{
      cameraGroupCameraList = new List<uint>();
    }

		#region ICloneable Members

		public object Clone()
		{
      CameraGroup clone = (CameraGroup)this.MemberwiseClone();
      clone.cameraGroupCameraList = new List<uint>();
      // uint is a value type, so copying each entry fully separates the two lists. If the list
      // property was set to null, this loop throws.
      foreach (uint uid in this.cameraGroupCameraList)
      {
        clone.cameraGroupCameraList.Add(uid);
      }
      return clone;
    }

		#endregion
	}
}
