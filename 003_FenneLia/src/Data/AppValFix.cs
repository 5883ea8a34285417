/*
 * Declares string constants whose values equal their own identifiers, for use as lookup keys.
 */
using System;

namespace FenneLia.Data {
    class AppValFix {
        public const String FiskConfig = "FiskConfig";
        public const String SKZatv_Od = "SKZatv_Od";
        public const String SKZatv_Do = "SKZatv_Do";
        public const String SKZatv_Izv = "SKZatv_Izv";
    }
}
