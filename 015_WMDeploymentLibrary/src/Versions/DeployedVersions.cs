/*
 * Holds the list of deployed versions, serialised to XML under DeployedVersions, and chooses which
 * version a device receives. A non-catch-all entry whose criteria include the device's serial
 * number wins. Otherwise the first catch-all entry is used, and if neither exists,
 * NoVersionException is thrown. The remaining methods look versions up by name and keep the
 * criteria consistent with one another.
 */
using System.Collections.Generic;
using VelreNexInterfaces;
using System.Xml.Serialization;
using WMDeploymentLibrary.Exceptions;
using System;

namespace WMDeploymentLibrary.Versions
{
    [XmlRoot( "DeployedVersions" )]
    public class DeployedVersions
    {
        private List<DeployedVersion> versions = new List<DeployedVersion>();

        [XmlArray( "DeployedVersions" )]
        public List<DeployedVersion> Versions { get { return versions; } set { versions = value; } }

        public DeployedVersion GetVersion( string versionName )
        {
            foreach ( DeployedVersion version in versions )
            {
                // A case-sensitive match, unlike HasVersion; returns null when no entry matches.
                if ( version.Version.VersionName.Equals( versionName ) )
                    return version;
            }
            return null;
        }

        public Version GetVersionForDevice( IDevice number )
        {
            string serialNumber = number.SerialNumber;
            Version match = FindDeviceSpecificVersion( serialNumber );
            if ( ( match == null ) )
                return FindAnyVersion();
            else
                return match;
        }

        private Version FindAnyVersion()
        {
            foreach ( DeployedVersion v in versions )
            {
                if ( v.Criteria.IsCatchAll )
                    return v.Version;
            }
            throw new NoVersionException();
        }

        private Version FindDeviceSpecificVersion( string device )
        {
            foreach ( DeployedVersion v in versions )
            {
                // Catch-all entries are skipped here, so they are only reached through the
                // fallback; when several entries include the serial, the first in list order wins.
                if ( !v.Criteria.IsCatchAll && v.Criteria.IncludesDevice( device ) )
                    return v.Version;
            }
            return null;
        }

        //true if the specified version name is present
        public bool HasVersion( string version )
        {
            foreach ( DeployedVersion dv in versions )
            {
                // Both names are lowercased, so "V1" and "v1" count as the same version.
                if ( dv.Version.VersionName.ToLower().Equals( version.ToLower() ) )
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Every other entry flagged catch-all loses the flag, so once catchAll is in the list,
        /// FindAnyVersion picks it.
        /// </summary>
        public void MakeCatchAll( DeployedVersion catchAll )
        {
            foreach ( DeployedVersion version in versions )
            {
                if ( !ReferenceEquals( version, catchAll ) && version.Criteria.IsCatchAll )
                    version.Criteria.MakeNonCatchAll();
            }
            catchAll.Criteria.MakeCatchAll();
        }
        public void RemoveDuplicatedSerialNumbers()
        {
            // Walks from the end so later entries keep their serial numbers. For [A{1,2}, B{2}],
            // B's serial 2 is removed from A, leaving A{1}. Any earlier entry that includes the
            // serial is also made non-catch-all.
            for ( int i = versions.Count - 1; i >= 0; i-- )
            {
                DeployedVersion current = versions[i];
                // Catch-all and catch-none entries are never used as the source of serials to
                // remove.
                if ( current.Criteria.IsCatchNone || current.Criteria.IsCatchAll )
                    continue;
                foreach ( string sn in current.Criteria.SerialNumbers )
                {
                    for ( int j = i - 1; j >= 0; j-- )
                    {
                        DeployedVersion check = versions[j];
                        if ( check.Criteria.IncludesDevice( sn ) )
                        {
                            check.Criteria.SerialNumbers.Remove( sn );
                            check.Criteria.MakeNonCatchAll();
                        }
                    }
                }
            }
        }
    }
}
