/*
 * Moves through a DamageCommand tree for one vehicle, keeping a root node and a current node.
 * Forward follows a command letter to a child, Back returns to the parent and Home returns to the
 * root. Each of these raises VehicleLODChanged when the detail level differs from before. The
 * command list is read once per body type and interior/exterior key and stored in
 * DataCache.DamageData for every navigator that uses that key.
 */
using System;
using WM5PearlClassLibrary.Damage.DTO;
using WM5PearlClassLibrary.Resources;

namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// <para>DamagedVehicleNavigator navigates the body panels of a Damaged Vehicle.</para>
    /// </summary>
    // J2EE Equivalent Class DamagedVehicleNavigator.java
    public class DamagedVehicleNavigator : IDisposable, IVehicleNavigator
    {
        #region properties and operations

        private string imageFile;
        private string cmdFile;

        private string bodyType;
        private string interiorExterior;

        private DamageCommand rootImage;

        private DamageCommand currentImage;

        private CommandList cmdData;

        public DamagedVehicleNavigator(Vehicle hiredVehicle, string cmdFile, string image, string intExt)
        {
            // These fields must be set before InitRoot, because the cache key and the root's type
            // prefix are built from the body type and interior/exterior value.
            this.cmdFile = cmdFile;
            imageFile = image;
            bodyType = hiredVehicle.VehicleBuildType;
            interiorExterior = intExt;
            InitRoot(hiredVehicle);
        }


        public string ImageFile
        {
            get { return imageFile; }
            set { imageFile = value; }
        }

        public string BodyType
        {
            get { return bodyType; }
            set { bodyType = value; }
        }

        public string NavigatorKey
        {
            // Gives the same text as the DataCache key, for example body type "SAL" with "E" gives
            // "SALE".
            get { return BodyType + InteriorExterior; }
        }

        public string CmdFile
        {
            get { return cmdFile; }
            set { cmdFile = value; }
        }

        public Vehicle HiredVehicle
        {
            get { return rootImage.DamagedVehicle; }
            set
            {
                // This is a reference comparison, so assigning the same vehicle object again keeps
                // the current tree and position.
                if (rootImage.DamagedVehicle != value)
                {
                    InitRoot(value);
                }
            }
        }

        private void InitRoot(Vehicle vehicle)
        {
            // Disposing first drops the old tree and clears the current node, so a fresh root is
            // built and navigation restarts at whole-vehicle level.
            Dispose();

            LoadRootImage(vehicle);
            currentImage = rootImage;

            // During construction no handler can be attached yet, so this first notice reaches
            // nobody. Later vehicle changes do notify subscribers.
            OnVehicleLODChanged(DamageViewState.WholeVehicle);
        }

        private void LoadRootImage(Vehicle vehicle)
        {
            // On firstload only.
            if (cmdData == null)
            {
                // Once loaded, command data stays with this instance, so changing BodyType or
                // InteriorExterior later does not reload it.
                string key = string.Format("{0}{1}", bodyType, interiorExterior);

                if (DataCache.DamageData.ContainsKey(key))
                {
                    cmdData = DataCache.DamageData[key];
                }
                else
                {
                    LoadCommands();

                    // Stores the freshly loaded list so other navigators with the same key reuse
                    // it instead of reading the file again.
                    DataCache.DamageData.Add(key, cmdData);
                }
            }
            
            if (rootImage == null)
            {
                rootImage = new DamageCommand(vehicle, imageFile, cmdData, bodyType + interiorExterior);
            }
            else
            {
                rootImage.DamagedVehicle = vehicle;
            }
        }

        private void LoadCommands()
        {
            try
            {
                cmdData = ResourceProviderSingleton.Instance.GetXmlObject<CommandList>(cmdFile);
            }
            catch (Exception e)
            {
                // Any failure loading the command file is rethrown as VehicleNavigatorException,
                // with the original kept as the inner exception.
                throw new VehicleNavigatorException("Failed to load Vehicle Panel Information because: " + e.Message,
                                                    e);
            }
        }

        public CommandList GetAllVehicleCommands()
        {
            // Loads on demand when called before any root was built.
            if (cmdData == null)
            {
                LoadCommands();
            }

            return cmdData;
        }

        public void Dispose()
        {
            if (rootImage != null)
            {
                rootImage.Dispose();
                rootImage = null;
                currentImage = null;
            }
        }

        public string InteriorExterior
        {
            get { return interiorExterior; }
            set { interiorExterior = value; }
        }

        public DamageCommand RootImage
        {
            get { return rootImage; }
        }

        public DamageCommand CurrentImage
        {
            get { return currentImage; }
        }

        public bool IsHome
        {
            get { return currentImage == rootImage; }
        }

        public DamageCommand Forward(string command)
        {
            DamageCommand image;
            // The level is captured before moving, so the event fires only when a move crosses
            // levels, for example from a body panel into a damage area.
            DamageViewState lod = currentImage.CommandLevel;

            if (currentImage.ImageCommands.ContainsKey(command))
            {
                image = currentImage.ImageCommands[command];
                currentImage = image;

                if (lod != currentImage.CommandLevel)
                {
                    OnVehicleLODChanged(currentImage.CommandLevel);
                }
            }
            else
            {
                // An unknown letter leaves the current node unchanged.
                throw new VehicleNavigatorException(
                    string.Format("You pressed '{0}'. This is not a command on this form", command), null);
            }

            return image;
        }

        public DamageCommand Back()
        {
            DamageCommand image;
            DamageViewState lod = currentImage.CommandLevel;

            if (rootImage == currentImage)
            {
                // At the root there is no parent to return to, so the position stays unchanged and
                // this throws.
                throw new VehicleNavigatorException("You are at the Starting Image already", null);
            }

            image = currentImage.Parent;
            currentImage = image;

            if (lod != currentImage.CommandLevel)
            {
                OnVehicleLODChanged(currentImage.CommandLevel);
            }

            return image;
        }

        public DamageCommand Home()
        {
            // Always returns the root. The event fires only if the previous node was below
            // whole-vehicle level.
            DamageViewState lod = currentImage.CommandLevel;
            currentImage = rootImage;


            if (lod != currentImage.CommandLevel)
            {
                OnVehicleLODChanged(currentImage.CommandLevel);
            }

            return rootImage;
        }

        public event EventHandler<VehicleDisplayTypeEventArgs> VehicleLODChanged;

        private void OnVehicleLODChanged(DamageViewState lod)
        {
            // With no subscribers the event field is null, so the notice is skipped.
            if (VehicleLODChanged != null)
            {
                VehicleLODChanged(this, new VehicleDisplayTypeEventArgs(lod));
            }
        }
        #endregion
    }
}
