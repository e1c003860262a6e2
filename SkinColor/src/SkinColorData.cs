/*
 * Keeps one RegionData per region path and tracks which one is current. SetCurrentTriggerParameter
 * finds or creates the region for the parameter's path, makes it current, then hands it the
 * parameter and the three version numbers. CreateRegionData and GetRegionData share the list, and
 * the RegionData property exposes the region selected last.
 */
namespace SkinColor
{
using System.Collections.Generic;
using System.ComponentModel;
using RalnoZa;
using ChromatixFramework;
using CPPWrapper;

// SkinColorBlock Data
public class SkinColorData : INotifyPropertyChanged
{
    protected RegionData m_RegionData;
    protected List<RegionData> m_RegionDataList;

    public SkinColorData()
    {
        // Starts with a standalone region that is not in the list, so RegionData is non-null
        // before any trigger parameter is set.
        m_RegionData = new RegionData();
        m_RegionDataList = new List<RegionData>();
    }
    ~SkinColorData()
    {
        for (int i = 0; i < m_RegionDataList.Count; i++)
        {
            m_RegionDataList[i] = null;
        }
        m_RegionDataList = null;
    }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    #endregion

    public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
    {
        if (p != null)
        {
            RegionData Region = GetRegionData(p.Path);
            if(Region == null)
            {
                Region = CreateRegionData(p.Path);
                if(Region==null)
                {
                    return;
                }
            }
            m_RegionData = Region;
            m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinjor, Patch);
        }
    }

    /// <summary>
    /// Returns the existing region for the path or appends a new one; either way it becomes
    /// current, so even a lookup made through here changes RegionData.
    /// </summary>
    public RegionData CreateRegionData(string RegionPath)
    {
        m_RegionData = GetRegionData(RegionPath);
        if(m_RegionData == null)
        {
            m_RegionData = new RegionData();
            m_RegionData.RegionPath = RegionPath;
            m_RegionDataList.Add(m_RegionData);
        }
        return m_RegionData;
    }

    /// <summary>
    /// Linear search by exact string equality, returning the first match; a null path matches only
    /// a region whose path is also null.
    /// </summary>
    public RegionData GetRegionData(string RegionPath)
    {
        if (m_RegionDataList != null)
        {
            foreach (SkinColor.RegionData RegionData in m_RegionDataList)
            {
                if (RegionData.RegionPath == RegionPath)
                {
                    return RegionData;
                }
            }
        }
        return null;
    }
    public RegionData RegionData
    {
        get
        {
            return m_RegionData;
        }
        set
        {
            m_RegionData = value;
        }
    }
}
}
