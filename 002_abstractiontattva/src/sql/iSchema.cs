/*
 * A schema is identified by its reflected type and a name.
 */
using System;

namespace abstraction.tattva.sql
{
    public interface iSchema
    {
        Type        SchemaType { get; }

        String      Name { get;}
    }
}
