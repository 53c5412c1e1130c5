using System;

namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// The static DamageFactory creates the various concrete <see cref="DamageBase"/> objects used.
    /// </summary>
    public static class DamageFactory
    {

        /// <summary>
        /// Construct a new concrete <see cref="DamageBase"/> object from the given damage message.
        /// </summary>
        /// <param name="damageMessageString">String containing the concrete damage encoded for 
        /// interchange between server and client.</param>
        /// <returns>A concrete <see cref="DamageBase"/> object representing the given damage.</returns>
        /// <exception cref="DamageStringFormatException">If the damage string is an invalid format.</exception>
        public static DamageBase CreateFromMessageString(String damageMessageString)
        {
            // The fifth character selects the damage type, so shorter strings are rejected here
            // instead of failing on the index below.
            if (damageMessageString.Length < 5)
            {
                throw new DamageStringFormatException(
                    String.Format("Damage string must contain at least 5 characters.  Value was '{0}'.", damageMessageString),
                    null);
            }

            DamageBase vehicleDamage;
            // 'M' at index 4 builds a missing-part damage and any other character builds a sized
            // damage.
            if (damageMessageString[4] == 'M')
            {
                vehicleDamage = new DamageMissing();
            }
            else
            {
                vehicleDamage = new DamageSized();
            }

            vehicleDamage.ConvertDamageMessageString(damageMessageString);
            // Damage parsed from the server is existing damage, so it is not sent back as new.
            vehicleDamage.IsNew = false;

            return vehicleDamage;
        }

        /// <summary>
        /// Gets a <see cref="DamageBase"/> object of of the given type, using the given type code. If 
        /// one does not currently exist, it will created and returned.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public static DamageBase GetDamage(DamageCommand cmd, String typeCode)
        {
            DamageBase d;
            // lets see if our damage object exists in our cache
            string key = String.Format("{0}{1}", cmd.DamageCommandCode, typeCode);
            if (cmd.VehicleDamage.ContainsKey(key))
                d = cmd.VehicleDamage[key];
            else
            {
                // create a new one and add it to our cache
                d = CreateNew(cmd.DamageCommandCode, typeCode);
                cmd.VehicleDamage.Add(key, d);
            }
            return d;
        }

        /// <summary>
        /// Create a new <see cref="DamageBase"/> object of the type given by the type code.
        /// </summary>
        /// <param name="damageCode">The damage code of the new damage (e.g. SC, BP)</param>
        /// <param name="typeCode">The type code of the new damage (e.g. CD, SZ)</param>
        /// <returns>A new <see cref="DamageBase"/> object of the given type. If the damage
        /// has sizes attributes, these will inititally have no value set.</returns>
        private static DamageBase CreateNew(String damageCode, String typeCode)
        {
            DamageBase vehicleDamage;
            
            // Only the type code "M" gives a missing-part damage. Every other code, including
            // null, gives a sized damage.
            if (typeCode == "M")
            {
                vehicleDamage = new DamageMissing(damageCode, typeCode);
            }
            else
            {
                vehicleDamage = new DamageSized(damageCode, typeCode);
            }
            
            // set this as a new damage to identify in update
            vehicleDamage.IsNew = true;

            return vehicleDamage;
        }
    }
}
