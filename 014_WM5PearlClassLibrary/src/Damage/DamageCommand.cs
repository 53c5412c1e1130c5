/*
 * Builds a tree of damage-navigation nodes for a vehicle picture, with one image per node. A
 * node's children are the commands in a shared CommandList whose Image matches the node's image,
 * keyed by command letter. The root constructor loads the first level at once, and lower levels
 * load the first time ImageCommands is read. Each child copies its parent's command list, type
 * prefix and vehicle, and each node reports its level and the damage filtered to its image.
 * Dispose walks the loaded tree and releases the cached images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VelreNexUtilities;
using WM5PearlClassLibrary.Damage.DTO;
using Location = WM5PearlClassLibrary.Damage.DTO.Location;
using WM5PearlClassLibrary.Resources;

namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// DamageCommand class for a vehicle. This operations create a DamageCommand instance.
    /// </summary>
    public class DamageCommand : IDisposable
    {
        private bool isRoot;
        private CommandList cmdData;

        private string commandLetter = string.Empty;
        private string imageFile = string.Empty;
        /// <summary>
        /// Loaded from the resource provider on the first read of CachedImage, and released by
        /// Dispose.
        /// </summary>
        private Image cachedImage;

        private bool isEditorCommand;
        private string damageCommandCode = string.Empty;
        private string commandOptions = string.Empty;
        private Location[] iconPoints;

        private DamageCommand parent;
        /// <summary>
        /// Children keyed by command letter. LoadCommands fills this from the root constructor, or
        /// on the first read of ImageCommands for other nodes.
        /// </summary>
        private Dictionary<string, DamageCommand> imageCommands = new Dictionary<string, DamageCommand>();

        private Vehicle damagedVehicle;
        private string vehicleTypePrefix;

        public string CommandLetter
        {
            get { return commandLetter; }
        }

        public string ImageFile
        {
            get { return imageFile; }
        }

        public Image CachedImage
        {
            get
            {
                if (cachedImage == null)
                {
                    cachedImage = ResourceProviderSingleton.Instance.GetImage(imageFile);
                }

                return cachedImage;
            }
            internal set { cachedImage = value; }
        }

        public bool IsEditorCommand
        {
            get { return isEditorCommand; }
        }

        public string DamageCommandCode
        {
            get { return damageCommandCode; }
        }

        public string CommandOptions
        {
            get { return commandOptions; }
        }

        public Location[] IconPoints
        {
            get { return iconPoints; }
        }

        public DamageCommand Parent
        {
            get { return parent; }
        }

        public Dictionary<string, DamageCommand> ImageCommands
        {
            get
            {
                // Editor commands are leaves and never load children. Other nodes scan whenever
                // the dictionary is empty, so a node with no matching commands rescans the list on
                // every read.
                if (!IsEditorCommand && imageCommands.Count == 0)
                {
                    LoadCommands(imageFile, cmdData);
                }

                return imageCommands;
            }
        }

        public bool IsRoot
        {
            get { return isRoot; }
        }

        public CommandList CmdData
        {
            get { return cmdData; }
        }

        public DamageList VehicleDamage
        {
            get { return damagedVehicle.DamageList; }
        }

        public DamageViewState CommandLevel
        {
            get
            {
                DamageViewState lod;
                // Any node without a parent counts as the whole vehicle, including nodes built by
                // the Command-based constructor. Otherwise editor commands are damage areas and
                // the rest are body panels.
                if (parent == null)
                {
                    lod = DamageViewState.WholeVehicle;
                }
                else if (isEditorCommand)
                {
                    lod = DamageViewState.DamageArea;
                }
                else
                {
                    lod = DamageViewState.BodyPanel;
                }

                return lod;
            }
        }

        public bool HasDamage
        {
            get
            {
                if (CommandLevel == DamageViewState.WholeVehicle)
                {
                    return damagedVehicle.DamageList.DamageExists();
                }

                string filter;
                // Damage is matched on a prefix of the image file name: three characters at
                // body-panel level and four at damage-area level. The image file name must be at
                // least that long, or Substring throws.
                if (CommandLevel == DamageViewState.BodyPanel)
                {
                    filter = imageFile.Substring(0, 3);
                }
                else
                {
                    filter = imageFile.Substring(0, 4);
                }

                return damagedVehicle.DamageList.DamageExists(filter);
            }
        }

        public string VehicleTypePrefix
        {
            get { return vehicleTypePrefix; }
        }

        /// <summary>
        /// Uses the same level rules and prefix lengths as HasDamage, but returns the matching
        /// damage entries instead of a flag.
        /// </summary>
        public DamageList CommandDamage
        {
            get
            {
                if (CommandLevel == DamageViewState.WholeVehicle)
                {
                    return damagedVehicle.DamageList;
                }

                string filter;
                if (CommandLevel == DamageViewState.BodyPanel)
                {
                    filter = imageFile.Substring(0, 3);
                }
                else
                {
                    filter = imageFile.Substring(0, 4);
                }

                return damagedVehicle.DamageList.FilteredList(filter);
            }
        }

        public Vehicle DamagedVehicle
        {
            get { return damagedVehicle; }
            set
            {
                damagedVehicle = value;
                // Pushes the new vehicle down to children already loaded, and each child does the
                // same for its own children, so the whole loaded subtree follows. Children loaded
                // later copy the vehicle from their parent.
                if (imageCommands.Count > 0)
                {
                    foreach (KeyValuePair<string, DamageCommand> dc in imageCommands)
                    {
                        dc.Value.DamagedVehicle = value;
                    }
                }
            }
        }

        /// <summary>
        /// Constructor for a root image. This image has a list of
        /// all to the commands under it.
        /// </summary>
        public DamageCommand(Vehicle vehicle, string image, CommandList cmdData, string vehicleTypePrefix)
        {
            // For the root, the command letter, code and options stay empty, and the children for
            // the given image are loaded immediately.
            isRoot = true;
            parent = null;

            imageFile = image;
            this.cmdData = cmdData;
            this.vehicleTypePrefix = vehicleTypePrefix;
            damagedVehicle = vehicle;

            LoadCommands(image, cmdData);
        }

        /// <summary>
        /// Only LoadCommands calls this, passing the loading node as parent. The parent must be
        /// non-null, because the command list, type prefix and vehicle are copied from it.
        /// </summary>
        private DamageCommand(string commandLetter, string imageFile, bool isEditorCommand, string damageCommand, string commandOptions, Location[] iconPoints, DamageCommand parent)
        {
            isRoot = false;

            this.commandLetter = commandLetter;
            this.imageFile = imageFile;
            this.isEditorCommand = isEditorCommand;
            damageCommandCode = damageCommand;
            this.commandOptions = commandOptions;
            this.iconPoints = iconPoints;
            this.parent = parent;

            cmdData = parent.CmdData;
            vehicleTypePrefix = parent.vehicleTypePrefix;
            damagedVehicle = parent.damagedVehicle;
        }

        /// <summary>
        /// Builds a standalone node from one Command, with no parent and no command list. It
        /// therefore never has children and reports the WholeVehicle level.
        /// </summary>
        public DamageCommand(Vehicle vehicle, Command cmd)
        {
            isRoot = false;

            commandLetter = cmd.CommandLetter;
            imageFile = cmd.Image;
            isEditorCommand = cmd.IsEditorCmd == 1;
            damageCommandCode = cmd.DamageCommand;
            commandOptions = cmd.CommandOptions;
            iconPoints = cmd.IconLocations;
            parent = null;

            cmdData = null;
            // The type prefix is the first two characters of the command's damage code, so that
            // code must be at least two characters long.
            vehicleTypePrefix = cmd.DamageCommand.Substring(0, 2);
            damagedVehicle = vehicle;
        }

        private void LoadCommands(string cmdsImage, CommandList cmdData)
        {
            // Nodes without a command list, such as those built from a single Command, keep no
            // children.
            if (cmdData == null)
            {
                return;
            }

            foreach (Command aCommand in cmdData.Commands)
            {
                // Images are compared case-insensitively, so "ABCD" and "abcd" match.
                string aCmdsImage = aCommand.Image.ToLower();
                string hCmdsImage = cmdsImage.ToLower();
                if (aCmdsImage == hCmdsImage)
                {
                    // The child's own image is the command's NextImage, so the child's children
                    // will be the commands listed under that next image.
                    DamageCommand cmd = new DamageCommand(aCommand.CommandLetter, aCommand.NextImage, (aCommand.IsEditorCmd == 1), aCommand.DamageCommand, aCommand.CommandOptions.ToString(), aCommand.IconLocations, this);
		            // When two commands on the same image share a letter, only the first one in
		            // the list is kept.
		            if (!imageCommands.ContainsKey(aCommand.CommandLetter))
                    {
                        imageCommands.Add(aCommand.CommandLetter, cmd);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes every loaded child recursively before releasing this node's own image.
        /// </summary>
        public void Dispose()
        {
            if (imageCommands != null)
            {
                foreach (var i in imageCommands)
                {
                    DamageCommand cmd = i.Value;
                    cmd.Dispose();
                }
            }

            if (cachedImage != null)
            {
                cachedImage.Dispose();
                // Clearing the field lets a later read of CachedImage load the image again.
                cachedImage = null;
            }
        }

        public override string ToString()
        {
            // Joins image, letter, damage code and type prefix with hyphens.
            return string.Format("{0}-{1}-{2}-{3}", imageFile, commandLetter, damageCommandCode, vehicleTypePrefix);
        }
    }
}
