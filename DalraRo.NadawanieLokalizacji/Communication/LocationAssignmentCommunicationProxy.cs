/*
 * Holds the callbacks that ArticleLocationManager.SetLocation uses to ask about reassigning
 * conflicts and to report its outcome. Unset callbacks are skipped, and an unset question counts
 * as no.
 */
using System;

namespace DalraRo.NadawanieLokalizacji.Communication
{
    public class LocationAssignmentCommunicationProxy
    {
        public Func<bool> ShouldReassignConflicts { get; set; }
        public Action CouldNotAssignLocation { get; set; }
        public Action ThereAreErrors { get; set; }
        public Action LocationAssigned { get; set; }
        public Action AssignmentCanceled { get; set; }
    }
}
