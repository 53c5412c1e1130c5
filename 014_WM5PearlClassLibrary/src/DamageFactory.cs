using VelreNexUtilities;
namespace WM5PearlClassLibrary {
    /// <summary>
    /// Creates Damage Objects
    /// </summary>
    public static class DamageFactory {
        /// <summary>
        /// CreateFromMessageString
        /// </summary>
        /// <param name="damageMessageString"></param>
        /// <returns></returns>
        public static DamageBase CreateFromMessageString(string damageMessageString) {
            // The first four characters are the damage code and the fifth the type code, so
            // anything shorter cannot be parsed.
            if (damageMessageString.Length < 5) {
                throw new DamageStringFormatException(string.Format("Damage string must contain at least 5 characters.  Value was '{0}'.", damageMessageString), null);
            } // if
            DamageBase newDamage;
            // Type code M marks missing-part damage; every other type code is treated as sized
            // damage with small, medium and large counts.
            if (damageMessageString[4] == 'M') {
                newDamage = new DamageMissing();
            } else {
                newDamage = new DamageSized();
            } // else
            // Parsing may still throw for a string that passed the length check, such as a sized
            // string with fewer than eight characters.
            newDamage.ConvertDamageMessageString(damageMessageString);
            // Damage read from a message string already exists on the server, so it is never
            // flagged as new.
            newDamage.IsNew = false;
            return newDamage;
        } // public static DamageBase CreateFromMessageString
        /// <summary>
        /// GetDamage
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public static DamageBase GetDamage(DamageCommand cmd, string typeCode) {
            DamageBase damage;
            // The key is damage letter plus type code, the same form as DamageBase.DamageKey, so
            // lookups and adds agree.
            string key = string.Format("{0}{1}", cmd.DamageCommandLetter, typeCode);
            if (cmd.VehicleDamage.ContainsKey(key)) {
                damage = cmd.VehicleDamage[key];
            } else {
                // A missing entry is created and stored in the command's damage list, so a second
                // call for the same key returns the same object.
                damage = CreateNew(cmd.DamageCommandLetter, typeCode);
                cmd.VehicleDamage.Add(key, damage);
            } // else
            return damage;
        } // public static DamageBase GetDamage
        private static DamageBase CreateNew(string damageCode, string typeCode) {
            DamageBase damage;
            // Must use the same M test as CreateFromMessageString so created and parsed damage
            // share a derived type, which Merge requires.
            if (typeCode == "M") {
                damage = new DamageMissing(damageCode, typeCode);
            } else {
                damage = new DamageSized(damageCode, typeCode);
            } // else
            // Marked new because no server copy exists yet.
            damage.IsNew = true;
            return damage;
        } // private static DamageBase CreateNew(string damageCode, string typeCode)
    } // public static class DamageFactory
    /// <summary>
    /// Damage String Format Exception
    /// </summary>
    public class DamageStringFormatException:VelreNexUtilities.BasePearlException {
        /// <summary>Initializes a new instance of the <see cref="DamageStringFormatException"/> class.</summary>
        /// <param name="msg">message.</param>
        /// <param name="inner">The inner.</param>
        public DamageStringFormatException(string msg, System.Exception inner) : base(msg, inner) { }
    } // public class DamageStringFormatException
} // namespace WM5PearlClassLibrary
