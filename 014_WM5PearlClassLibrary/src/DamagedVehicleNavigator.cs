using System;
using System.Xml.Serialization;
using WM5PearlClassLibrary.Resources;
using WM5PearlClassLibrary;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// Navigates the damage diagrams of a vehicle
    /// </summary>
    public class DamagedVehicleNavigator:IDisposable, IVehicleNavigator {
        /// <summary>
        /// Body type and interior or exterior view together form the cache key for both this
        /// navigator and its command data.
        /// </summary>
        private string imageFile;
        private string cmdFile;
        private string bodyType;
        private string interiorExterior;
        /// <summary>
        /// The root holds the diagram tree; the current image is always a node within it, starting
        /// at the root.
        /// </summary>
        private DamageCommand rootImage;
        private DamageCommand currentImage;
        private CommandList cmdData;
        /// <summary>Initializes a new instance of the <see cref="DamagedVehicleNavigator"/> class.</summary>
        /// <param name="hiredVehicle">The hired vehicle.</param>
        /// <param name="cmdFile">The CMD file.</param>
        /// <param name="image">The image.</param>
        /// <param name="intExt">internal external ( damage panel types)</param>
        public DamagedVehicleNavigator(Vehicle hiredVehicle, string cmdFile, string image, string intExt) {
            // Fields must be set before InitRoot, because loading commands reads the command file,
            // body type and view.
            this.cmdFile = cmdFile;
            imageFile = image;
            bodyType = hiredVehicle.VehicleBuildType;
            interiorExterior = intExt;
            InitRoot(hiredVehicle);
        } // public DamagedVehicleNavigator
        /// <summary>
        /// ImageFile
        /// </summary>
        public string ImageFile {
            get { return imageFile; }
            set { imageFile = value; }
        } // public string ImageFile
        /// <summary>
        /// BodyType
        /// </summary>
        public string BodyType {
            get { return bodyType; }
            set { bodyType = value; }
        } // public string BodyType
        /// <summary>
        /// InteriorExterior
        /// </summary>
        public string InteriorExterior {
            get { return interiorExterior; }
            set { interiorExterior = value; }
        } // public string InteriorExterior
        /// <summary>
        /// NavigatorKey
        /// </summary>
        public string NavigatorKey { get { return BodyType + InteriorExterior; } } // public string NavigatorKey
        /// <summary>
        /// RootImage
        /// </summary>
        public DamageCommand RootImage { get { return rootImage; } } // public DamageCommand RootImage
        /// <summary>
        /// CmdFile
        /// </summary>
        public string CmdFile {
            get { return cmdFile; }
            set { cmdFile = value; }
        } // public string CmdFile
        /// <summary>
        /// CurrentImage
        /// </summary>
        public DamageCommand CurrentImage { get { return currentImage; } } // public DamageCommand CurrentImage
        /// <summary>
        /// HiredVehicle
        /// </summary>
        public Vehicle HiredVehicle {
            // Throws when the navigator has been disposed, because the root is then null.
            get { return rootImage.DamagedVehicle; }
            set {
                // Only rebuilds for a different vehicle, so keeping the same vehicle keeps the
                // current position in the tree.
                if (rootImage.DamagedVehicle != value) {
                    InitRoot(value);
                } // if
            }
        } // public Vehicle HiredVehicle
        /// <summary>
        /// Forward
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DamageCommand Forward(string command) {
            DamageCommand navigated;
            // The level is captured before moving, so the event is raised only when the detail
            // level really changes.
            var lastLOD = currentImage.CommandLevel ;
            if (currentImage.ImageCommands.ContainsKey(command)) {
                navigated = currentImage.ImageCommands[command];
                currentImage = navigated;
                if (lastLOD != currentImage.CommandLevel) {
                    OnVehicleLODChanged(currentImage.CommandLevel);                    
                } // if
            } else {
                // The current image is left unchanged when the command is not found.
                throw new VehicleNavigatorException(string.Format("You pressed '{0}'. This is not a command on this form", command), null);
            } // else
            return navigated;
        } // public DamageCommand Forward
        /// <summary>
        /// Back
        /// </summary>
        /// <returns></returns>
        public DamageCommand Back() {
            DamageCommand navigated ;
            var lastLOD = currentImage.CommandLevel;
            // The root has no parent, so going back from it is refused instead of moving to null.
            if (rootImage == currentImage) {
                throw new VehicleNavigatorException("You are at the Starting Image already", null);
            } // if
            navigated = currentImage.Parent;
            currentImage = navigated;

            if (lastLOD != currentImage.CommandLevel) {
                OnVehicleLODChanged(currentImage.CommandLevel);
            } // if
            return navigated;
        } // public DamageCommand Back
        /// <summary>
        /// Home
        /// </summary>
        /// <returns></returns>
        public DamageCommand Home() {
            // Returning home from the root raises no event, since the level does not change.
            var lastLOD = currentImage.CommandLevel;
            currentImage = rootImage;
            if (lastLOD != currentImage.CommandLevel) {
                OnVehicleLODChanged(currentImage.CommandLevel);
            } // if
            return rootImage;
        } // public DamageCommand Home
        /// <summary>
        /// Disposing first drops the old tree before the root is rebuilt or reset for the new
        /// vehicle.
        /// </summary>
        private void InitRoot(Vehicle vehicle) {
            // Dispose sets the root to null, so the root is always rebuilt below, never given the
            // new vehicle in place.
            this.Dispose();
            LoadRootImage(vehicle);
            currentImage = rootImage;
            // Always raised, even when the previous level was already WholeVehicle, so listeners
            // resync after each rebuild.
            OnVehicleLODChanged(DamageViewState.WholeVehicle);
        } // private void InitRoot(Vehicle vehicle)
        private void LoadRootImage(Vehicle vehicle) {
            // Command data is parsed once per body type and view and shared through DataCache
            // between navigators.
            if (cmdData == null) {
                string key = string.Format("{0}{1}", bodyType, interiorExterior);
                if (DataCache.DamageData.ContainsKey(key)) {
                    cmdData = DataCache.DamageData[key];
                } else {
                    // A load failure throws before anything is cached, so the next attempt tries
                    // the file again.
                    LoadCommands();
                    DataCache.DamageData.Add(key, cmdData);
                } // else
            } // if
            if (rootImage == null) {
                rootImage = new DamageCommand(vehicle, imageFile, cmdData, bodyType + interiorExterior);
            } else {
                rootImage.DamagedVehicle = vehicle;
            } // else
        } // private void LoadRootImage

        private void LoadCommands() {

            try {
                cmdData = ResourceProviderSingleton.Instance.GetXmlObject<CommandList>(cmdFile);
            } catch (System.Exception ioEx) {
                // The original message is kept and the cause passed as the inner exception.
                throw new VehicleNavigatorException(string.Format("Failed to load Vehicle Panel Information because: {0}", ioEx.Message), ioEx);
            } // catch
        } // private void LoadCommands()
        /// <summary>
        /// The Dispose function that is called so we can dispose of the DamagedVehicleNavigation Object
        /// </summary>
        public void Dispose() {
            // Safe to call twice; the second call finds no root and does nothing.
            if (rootImage != null) {
                rootImage.Dispose();
                rootImage = null;
                // The current image is cleared with the root so it cannot point into a disposed
                // tree.
                currentImage = null;
            } // if
        } // public void Dispose
        /// <summary>
        /// Gets a value indicating whether the current image is the starting image
        /// </summary>
        public bool IsHome {
            get { return currentImage == rootImage; }
        } // public bool IsHome
        /// <summary>
        /// Since we want to report a lot of stuff in one event we are using a custom Event Args class here
        /// </summary>
        public event EventHandler<VehicleDisplayTypeEventArgs> VehicleLODChanged;

        /// <summary>
        /// The handler reference is read twice, so a handler removed between the check and the call
        /// could leave it null.
        /// </summary>
        private void OnVehicleLODChanged(DamageViewState lod) {
            if (VehicleLODChanged != null) {
                VehicleLODChanged(this, new VehicleDisplayTypeEventArgs(lod));
            } // if
        } // private void OnVehicleLODChanged
    } // public class DamagedVehicleNavigator
    /// <summary>
    /// Vehicle Navigator Exception
    /// </summary>
    public class VehicleNavigatorException : VelreNexUtilities.BasePearlException {
        /// <summary>Initializes a new instance of the <see cref="VehicleNavigatorException"/> class.</summary>
        /// <param name="msg">message.</param>
        /// <param name="inner">The inner.</param>
        public VehicleNavigatorException(string msg, System.Exception inner) : base(msg, inner) { }
    } // public class VehicleNavigatorException
} // namespace WM5PearlClassLibrary
