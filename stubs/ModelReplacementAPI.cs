// Small working replacement for the ModelReplacementAPI mod, which cannot be had here: it keeps
// which body replacement each suit gets, and puts it on a player who wears that suit.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ModelReplacement
{
    public abstract class BodyReplacementBase
    {
        protected BodyReplacementBase()
        {
            Model = LoadAssetsAndReturnModel();
        }

        public GameObject Model { get; }

        protected abstract GameObject LoadAssetsAndReturnModel();
    }

    public static class ModelReplacementAPI
    {
        // Suit names are matched exactly.
        private static readonly Dictionary<string, Type> suitReplacements = new Dictionary<string, Type>(StringComparer.Ordinal);

        public static void RegisterSuitModelReplacement(string suitNameToReplace, Type bodyReplacementType)
        {
            suitReplacements[suitNameToReplace] = bodyReplacementType;
        }

        // The replacement for each suit that has none of its own.
        private static Type defaultReplacement;

        public static void RegisterModelReplacementDefault(Type bodyReplacementType)
        {
            defaultReplacement = bodyReplacementType;
        }

        // The game's part: a player puts on a suit. Gives null where neither the suit nor the
        // default has a replacement, and the player keeps their own model.
        public static BodyReplacementBase PutOnSuit(string suitName)
        {
            if (!suitReplacements.TryGetValue(suitName, out var type))
            {
                type = defaultReplacement;
            }
            return type == null ? null : (BodyReplacementBase)Activator.CreateInstance(type);
        }
    }
}
