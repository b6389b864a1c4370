/*
 * Builds an Assignment for a type from a named converter and its string options.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    internal interface IAssignmentProvider
    {
        Assignment CreateAssignment(Type assignedType, string converterName, IDictionary<string, string> options);
    }
}
