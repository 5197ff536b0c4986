/*
 * Maps a SendType.Type to the builder that sets the matching recipient type.
 */
using System.Collections.Generic;
using GalveTix.SelfService.Recipients.SignRecipients;

namespace GalveTix.SelfService.Recipients
{
    public class RecipientBuilder
    {
        /// <summary>
        /// The map is rebuilt on each call with fresh builder instances, which carry no state.
        /// </summary>
        public static IRecipientSendTypeBuilder GetSendTypeBuilder(SendType.Type type)
        {
            var builders = new Dictionary<SendType.Type, IRecipientSendTypeBuilder>()
            {
                {SendType.Type.EmailToSign, new EmailToSignRecipientBuilder()},
                {SendType.Type.SendCopy, new CarbonCopyRecipientBuilder()},
                {SendType.Type.InPersonSigners, new InPersonSignersRecipientBuilder()},
                {SendType.Type.Agents, new AgentsRecipientBuilder()},
                {SendType.Type.CertifiedDeliverY, new CertifiedDeliveriesRecipientBuilder()},
                {SendType.Type.Editors, new EditorRecipientBuilder()},
                {SendType.Type.Intermediaries, new IntermediariesRecipientBuilder()}
            };

            // All seven enum values have entries, so the signer fallback applies only to values
            // outside the enum, such as an integer cast to Type.
            return !builders.ContainsKey(type) ? new EmailToSignRecipientBuilder() : builders[type];
        }
    }
}
