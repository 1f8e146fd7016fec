/*
 * Writes the statement that creates a schema, taking the name from the iDbSchema it wraps.
 */
using abstraction.tattva.sql;
using System;
using System.Linq;
using System.Text;

namespace abstraction.tattva.sql {
        [Serializable]
        public class SchemaCreate<TSA, TTA, TCA> : iDefine 
                where TSA : SchemaAttribute
                where TTA : TableAttribute
                where TCA: ColumnAttribute
        {

                iDbSchema<TSA, TTA, TCA> mSchema;

                public SchemaCreate(iDbSchema<TSA, TTA, TCA> pSchema)
                {
                        Utilities.CheckNullArgument(pSchema, "pSchema");

                        mSchema = pSchema;
                }

                public void Expression(QueryBuilder pQuery)
                {
                        Constants lConstants = Constants.Value;
                        StringBuilder lBuilder = pQuery.Builder;

                        // Appends the Create constant, a Space, the Schema constant, another Space
                        // and then the schema name as plain text, not as a parameter; for a schema
                        // named shop the text ends with shop.
                        lBuilder.Append(lConstants.Create);
                        lBuilder.Append(lConstants.Space);
                        lBuilder.Append(lConstants.Schema);
                        lBuilder.Append(lConstants.Space);
                        lBuilder.Append(mSchema.Name);

                }
        }
}
