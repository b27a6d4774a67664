/*
 * Immutable descriptor of a case-details row: its view aspect, the command that edits it, the
 * update type a save performs, an id, and a required flag.
 */
using Feature.Cases.Details.Serializable;

namespace Feature.Cases.Details.ViewModels
{
    public struct PropertyInfo
    {
        public long Id { get; }
        public ViewAspect ViewAspect { get; }
        public CommandAspect CommandAspect { get; }
        public CaseUpdateType UpdateAspect { get; }
        public bool Required { get; }

        public PropertyInfo(ViewAspect viewAspect, CommandAspect commandAspect, CaseUpdateType updateAspect,
            long id = 0,
            bool required = false)
        {
            Id = id;
            ViewAspect = viewAspect;
            CommandAspect = commandAspect;
            UpdateAspect = updateAspect;
            Required = required;
        }

        /// <summary>
        /// Carries only the update type, with Undefined view and command aspects, id 0, not
        /// required.
        /// </summary>
        public static PropertyInfo FromUpdateAspect(CaseUpdateType updateType)
        {
            return new PropertyInfo(ViewAspect.Undefined, CommandAspect.Undefined, updateType);
        }
    }
}
