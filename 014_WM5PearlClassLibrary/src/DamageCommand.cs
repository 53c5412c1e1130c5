/*
 * Models a tree of navigation commands over vehicle images, where each node holds one image and
 * its child commands keyed by command letter. The public constructor builds the root from a
 * CommandList and a Vehicle and loads the root's children at once. Each child is built by
 * LoadCommands and takes the command list, type prefix and vehicle from its parent. A non-editor
 * child loads its own children the first time ImageCommands is read, so the tree grows only as far
 * as it is navigated. Damage queries filter the vehicle's DamageList by a prefix of the node's
 * image name, and Dispose walks the loaded tree to release cached images.
 */
using System;
using System.Collections.Generic;
using WM5PearlClassLibrary.Resources;
using System.Drawing;
using WM5PearlClassLibrary;

namespace WM5PearlClassLibrary
{
    public class DamageCommand : IDisposable
    {

        #region Private Fields

        bool isRoot;
        string commandLetter = string.Empty;
        string imageFile = string.Empty;
        Image cachedImage;
        bool isEditorCommand;
        string damageCommandLetter = string.Empty;
        string commandOptions = string.Empty;
        List<Point> iconPoints = new List<Point>();
        /// <summary>
        /// Keyed by CommandLetter, so a command letter can appear only once under each image.
        /// </summary>
        Dictionary<string, DamageCommand> imageCommands = new Dictionary<string, DamageCommand>();
        CommandList cmdData;
        DamageCommand parent;
        Vehicle damagedVehicle;
        string vehicleTypePrefix;

        #endregion

        #region Public Properties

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
                    // Cache the new image
                    // We cache the image so we don't need to dispose of it each time we display it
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

        public string DamageCommandLetter
        {
            get { return damageCommandLetter; }
        }

        public string CommandOptions
        {
            get { return commandOptions; }
        }

        public List<Point> IconPoints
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
                // Editor commands never load children. A node whose image has no matching entries
                // stays empty, so every read of this property scans the command list again.
                if ((!this.IsEditorCommand) && (imageCommands.Count == 0))
                {
                    // Load the sub-commands for this image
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

        /// <summary>
        /// Depth decides the level: the root is the whole vehicle, and any other node is a damage
        /// area if it is an editor command, otherwise a body panel.
        /// </summary>
        public DamageViewState CommandLevel
        {
            get
            {
                if (parent == null)
                {
                    return DamageViewState.WholeVehicle;
                }
                else if (isEditorCommand)
                {
                    return DamageViewState.DamageArea;
                }
                else
                {
                    return DamageViewState.BodyPanel;
                }
            }
        }

        public bool HasDamage
        {
            get
            {
                // The root checks the whole damage list. Deeper nodes check only entries under a
                // prefix of their image name; for an image named "ABCDE", a body panel uses "ABC"
                // and a damage area uses "ABCD". Substring throws if the name is shorter than the
                // prefix.
                if (CommandLevel == DamageViewState.WholeVehicle)
                {
                    return damagedVehicle.DamageList.DamageExists();
                }
                else
                {
                    string key;
                    if (CommandLevel == DamageViewState.BodyPanel)
                    {
                        key = this.imageFile.Substring(0, 3);
                    }
                    else
                    {
                        key = this.imageFile.Substring(0, 4);
                    }
                    return damagedVehicle.DamageList.DamageExists(key);
                }
            }
        }

        public string VehicleTypePrefix
        {
            get { return vehicleTypePrefix; }
        }

        public DamageList CommandDamage
        {
            get
            {
                // Uses the same level-based prefix as HasDamage, but returns the filtered list
                // rather than a yes/no answer.
                if (CommandLevel == DamageViewState.WholeVehicle)
                {
                    return damagedVehicle.DamageList;
                }
                else
                {
                    string key;
                    if (CommandLevel == DamageViewState.BodyPanel)
                    {
                        key = this.imageFile.Substring(0, 3);
                    }
                    else
                    {
                        key = this.imageFile.Substring(0, 4);
                    }
                    return damagedVehicle.DamageList.FilteredList(key);
                }
            }
        }

        public Vehicle DamagedVehicle
        {
            get { return damagedVehicle; }
            // Only children that are already loaded get the new vehicle, and they pass it on down
            // their own subtrees. Children loaded later copy the vehicle from their parent in the
            // constructor.
            set
            {
                damagedVehicle = value;
                // Propogate the change to subcommands so that they have access to the damaged vehicle as well.
                if (imageCommands.Count > 0)
                {
                    foreach (KeyValuePair<string, DamageCommand> kvp in imageCommands)
                    {
                        kvp.Value.DamagedVehicle = value;
                    }
                }

            }
        }

        #endregion

        /// <summary>
        /// Marks the node as root, and its null parent makes CommandLevel report WholeVehicle. It
        /// must store cmdData and the vehicle before LoadCommands runs, because each new child
        /// copies these from its parent.
        /// </summary>
        public DamageCommand(Vehicle vehicle, string image, CommandList cmdData, string vehicleTypePrefix)
        {
            this.isRoot = true;
            this.parent = null;
            this.imageFile = image;
            this.cmdData = cmdData;
            this.vehicleTypePrefix = vehicleTypePrefix;
            damagedVehicle = vehicle;

            LoadCommands(image, cmdData);
        }

        /// <summary>
        /// The parent must not be null: its command list, type prefix and vehicle are read here.
        /// </summary>
        private DamageCommand(string commandLetter, string imageFile, bool isEditorCommand,
            string damageCommand, string commandOptions, List<Point> iconPoints, DamageCommand parent)
        {
            isRoot = false;
            this.commandLetter = commandLetter;
            this.imageFile = imageFile;
            this.isEditorCommand = isEditorCommand;
            this.damageCommandLetter = damageCommand;
            this.commandOptions = commandOptions;
            this.iconPoints = iconPoints;
            this.parent = parent;
            this.cmdData = parent.CmdData;
            this.vehicleTypePrefix = parent.vehicleTypePrefix;
            this.damagedVehicle = parent.damagedVehicle;
        }

        private void LoadCommands(string cmdsImage, CommandList cmdData)
        {

            foreach (Command command in cmdData.Commands)
            {
                // The image match ignores case. For example, an entry whose Image is "front"
                // matches a cmdsImage of "FRONT".
                if (command.Image.ToUpper() == cmdsImage.ToUpper())
                {
                    List<Point> iconPoints = new List<Point>();
                    foreach (Location icon in command.IconLocations)
                    {
                        iconPoints.Add(new Point(icon.X, icon.Y));
                    }

                    DamageCommand c = new DamageCommand(command.CommandLetter,
                                                      command.NextImage,
                                                      command.IsEditorCmd.ToUpper() == "TRUE",
                                                      command.DamageCommand,
                                                      command.CommandOptions.ToString(),
                                                      iconPoints,
                                                      this);

                    // Dictionary.Add throws ArgumentException if two matching entries share a
                    // CommandLetter.
                    imageCommands.Add(command.CommandLetter, c);
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes of this object and all child command objects.
        /// </summary>
        public void Dispose()
        {
            // Disposes only children that are already loaded, each of which disposes its own
            // subtree first. Clearing cachedImage afterward means a later read of CachedImage
            // loads the image again from the resource provider.
            if (imageCommands != null)
            {
                foreach (KeyValuePair<string, DamageCommand> kvp in imageCommands)
                {
                    DamageCommand cmd = kvp.Value;
                    cmd.Dispose();
                }
            }

            if (this.cachedImage != null)
            {
                this.cachedImage.Dispose();
                this.cachedImage = null;
            }
        }

        #endregion
    }

}
