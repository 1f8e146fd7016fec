/*
 * Builds the fixed catalogue of Parameter definitions and publishes it through the static array
 * sMasterData. The static constructor creates each entry from positional arguments: a key string
 * first, a display label second, then further strings, and on some rows a trailing integer or
 * boolean. Each entry is appended to a local list in source order, and the last statement turns
 * the list into the array. Index order in sMasterData is therefore exactly the order of the
 * plist.Add calls, with sub-entries placed straight after the entry whose key they extend. A few
 * entries get properties set between construction and Add, and one entry is an existing instance
 * taken from SalaryHra.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

using cyraVel.Common0708;

using abstraction.tattva;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708
{
    public partial class Parameter : iParameterObject
    {
        #region Parameter's Keys

        /// <summary>
        /// Starts as an empty array and is replaced only by the static constructor's final
        /// statement. Field initialisers run before the static constructor body, so any read of
        /// this field while the constructor is still running sees length 0, not a partial
        /// catalogue. That includes reads reached from inside a Parameter constructor call below.
        /// The field is public, static and not readonly. Its elements are object references, so
        /// changing an entry's properties through this array changes that same object wherever else
        /// it is held.
        /// </summary>
        public static Parameter[] sMasterData = new Parameter[0];

        /// <summary>
        /// Runs once per application domain, before the first access to a static member or the
        /// first Parameter instance outside this body. Any exception thrown by a constructor call
        /// or property assignment inside it surfaces as a TypeInitializationException. After that
        /// the Parameter type stays unusable for the life of the application domain, so one bad
        /// argument on any row breaks every later use of Parameter, not just that entry.
        /// </summary>
        static Parameter()
        {
            // Holds entries in insertion order. List<T>.Add appends at the end, so the n-th Add
            // below becomes sMasterData[n-1] after ToArray. For example, the first three Adds
            // place keys 010101, 010102 and 010103 at indexes 0, 1 and 2, and 01Al01 lands at
            // index 3.
            List<Parameter> plist = new List<Parameter>();
            // A single reference reused for every entry. Each new Parameter makes p point at a
            // fresh object, while the objects already added stay in plist. A property set after
            // construction (PgHelp, mDgvcWidth, CodeForIT) must be written before p is reassigned
            // on the next row, or it lands on the wrong entry.
            Parameter p = null;

            #region Part A - General Information

            #region Salary (01Al)
            // The first salary rows use six-digit keys, while the 01Al and 01Pq keys below mix
            // letters and digits. This row passes a member as the fifth argument, a description as
            // the tenth, and null for the sixth to ninth, the same shape as the other two
            // asterisk-labelled rows before 01Al01.
            p = new Parameter
                ("010101", "*Salary", null, null, pfcSal_Salry, null, null, null, null, "Salary Received");
            plist.Add(p);
            // The fifth argument here is a string literal, whereas 010101 passes the member
            // pfcSal_Salry. Both forms appear throughout the file, and a literal exists only at
            // its call site, so changing it means editing this exact line.
            p = new Parameter
                ("010102", "*Professional Tax", null, null, "01_ProfTax", null, null, null, null, "Salary - Professional Tax");
            plist.Add(p);
            // This is the last of the three salary summary rows. It ends up at index 2, just
            // before the first row that has sub-entries.
            p = new Parameter
                ("010103", "*TDS on Salary", null, null, "01_Tds", null, null, null, null, "Salary - TDS");
            plist.Add(p);



            // This is the first parent row with sub-entries: the keys that follow extend 01Al01 by
            // two characters and sit directly after it. Its ninth argument has four
            // semicolon-separated parts: prm, the field name Amt1, V, and a free-text formula
            // note. The children use Int_1, Amt2 and Amt3, so inside this group each field name
            // appears once.
            p = new Parameter
                  ("01Al01", "HRA Received", null, null, pfcSalHra, "N", "Y", "Y", "prm;Amt1;V;Annual Salary = (Basic Salary + D A + Commission)", null);
            // PgHelp is assigned after construction and before Add, overriding whatever the
            // constructor left there. Because p is a reference, setting it after Add would reach
            // the same object. What matters is that it is done before p is reassigned on the next
            // statement.
            p.PgHelp = ""; plist.Add(p);
            // This is an option-style ninth argument: after the leading 1 and field name Int_1
            // comes F, then two pipe-separated lists of equal length read position by position.
            // Here 0|2|1 pairs with |Yes|No, so 0 goes with the empty first label, 2 with Yes and
            // 1 with No.
            p = new Parameter
                ("01Al0101", "Own any other Residence ?", null, null, null, null, null, null, "1;Int_1;F;0|2|1;|Yes|No", null); plist.Add(p);
            // This entry is added by reference from SalaryHra instead of being built here, so the
            // list holds the very object SalaryHra exposes. A change made through sMasterData is
            // visible through SalaryHra, and the reverse also holds. Reading the static member
            // makes sure SalaryHra's static initialisation has run. It sits at index 5, between
            // 01Al0101 at index 4 and 01Al0103 at index 6; no literal 01Al0102 key appears in this
            // file.
            plist.Add(SalaryHra.PrmHraCity);
            // This is an amount-style ninth argument: a leading 10, the field Amt2 and V, with no
            // option lists. The leading number varies with the kind of row in this part: 1 on
            // choice rows, 2 on counts such as 01Al0205, and 10 on amounts.
            p = new Parameter
                ("01Al0103", "Annual Salary Amount Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);
            // This is the last child of 01Al01. Amt3 continues the numbering after Amt2, so the
            // group's amount fields go Amt1 on the parent, then Amt2 and Amt3 on its children.
            p = new Parameter
                ("01Al0104", "Actual Rent Paid Rs. ?", null, null, null, null, null, null, "10;Amt3;V", null); plist.Add(p);

            // Gratuity parent. Its ninth argument again begins prm;Amt1;V and ends in a bracketed
            // note. Its five children, 01Al0201 to 01Al0205, are numbered without gaps and use
            // Int_1, Int_2, Amt2, Amt3 and Int_3.
            p = new Parameter
                ("01Al02", "Gratuity Received", null, null, pfcSalGrat, "N", "Y", "Y", "prm;Amt1;V;( Average Monthly Salary = Basic Salary Last Drawn + DA + Comssn.)", null); plist.Add(p);
            // The option lists here run 0|1|2 against |No|Yes, so 1 pairs with No and 2 with Yes.
            // That is the same value for each answer as 0|2|1 against |Yes|No on 01Al0101; only
            // the display order of the labels differs.
            p = new Parameter
                ("01Al0201", "Received under Gratuity Act ?", null, null, null, null, null, null, "1;Int_1;F;0|1|2;|No|Yes", null); plist.Add(p);
            // This row uses the same 0|1|2 with |No|Yes pairing as the row above, but on field
            // Int_2. The two answers are kept apart by field name within the group.
            p = new Parameter
                ("01Al0202", "Retired after 24th Sep, 1997 ?", null, null, null, null, null, null, "1;Int_2;F;0|1|2;|No|Yes", null); plist.Add(p);
            // Amount children of this group start at Amt2 because the parent's ninth argument
            // already names Amt1.
            p = new Parameter
                ("01Al0203", "Gratuity Previously Received Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);
            // This label repeats the wording of 01Al0402 ('Average Monthly Salary'), but the two
            // rows belong to different parents and hold different fields (Amt3 here, Amt2 there).
            p = new Parameter
                ("01Al0204", "Average Monthly Salary / Wages Rs. ?", null, null, null, null, null, null, "10;Amt3;V", null); plist.Add(p);
            // This is a count row: a leading 2 and field Int_3 with no option lists. Its label
            // 'Number of Completed Years ?' is identical to that of 01Al0403, so only the key
            // tells the two rows apart.
            p = new Parameter
                ("01Al0205", "Number of Completed Years ?", null, null, null, null, null, null, "2;Int_3;V", null); plist.Add(p);

            // This parent's ninth argument is just prm;Amt1;V, with no fourth note part. Its two
            // children follow as 01Al0301 and 01Al0302.
            p = new Parameter
                ("01Al03", "Voluntary Retirement", null, null, pfcSalVolRet, "N", "Y", "Y", "prm;Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("01Al0301", "Approved by Commissioner of Income Tax ?", null, null, null, null, null, null, "1;Int_1;F;0|2|1;|Yes|No", null); plist.Add(p);
            // This child carries an amount on Amt2, the field after the parent's Amt1. The Yes/No
            // answer of its sibling is on Int_1, so integer and amount numbering run
            // independently.
            p = new Parameter
                ("01Al0302", "VR Amount previously Received Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);

            // Leave encashment parent. Its note is not wrapped in brackets, unlike 01Al02's, so
            // the free-text fourth part follows no fixed format.
            p = new Parameter
                ("01Al04", "Leave Encashment", null, null, pfcSalLvEncash, "N", "Y", "Y", "prm;Amt1;V;Average Monthly Salary = (Basic Salary + D A + Commission)", null); plist.Add(p);
            // This is a choice that is not Yes/No: 0|1|2 against |After|Before pairs 1 with After
            // and 2 with Before.
            p = new Parameter
                ("01Al0401", "LE is After / Before Retirement ?", null, null, null, null, null, null, "1;Int_1;F;0|1|2;|After|Before", null); plist.Add(p);
            // This child holds the monthly amount on Amt2. The count that follows uses Int_2, not
            // Int_1, because Int_1 is already taken by the After/Before choice in this group.
            p = new Parameter
                ("01Al0402", "Average Monthly Salary Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);
            // The leading 2 in the ninth argument is the same as on the gratuity group's count row
            // 01Al0205.
            p = new Parameter
                ("01Al0403", "Number of Completed Years ?", null, null, null, null, null, null, "2;Int_2;V", null); plist.Add(p);

            // This parent's note ends with '(Excess Amount = )', with nothing after the equals
            // sign. Its two children are a month count (leading 2, Int_1) and an amount (leading
            // 10, Amt2).
            p = new Parameter
                ("01Al05", "Conveyance Allowance", null, null, pfcSalConvAllc, "N", "Y", "Y", "prm;Amt1;V;(Excess Amount = )", null); plist.Add(p);
            // The label has two spaces before the question mark; the text is kept exactly as
            // typed.
            p = new Parameter
                ("01Al0501", "Conveyance for No. of Months  ?", null, null, null, null, null, null, "2;Int_1;V", null); plist.Add(p);
            // This is the second and last child of 01Al05, so the next row starts a new parent.
            p = new Parameter
                ("01Al0502", "Any Excess Amount ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);

            // This row stands alone: its eighth argument is N, its ninth is a plain 10;Amt1;V
            // rather than a prm form, and no key extending 01Al06 follows it. Its fifth argument
            // is a literal, while its neighbours pass members.
            p = new Parameter
                ("01Al06", "Dearness Allowance", null, null, "01_Mn_DrnsAllwc", "N", "Y", "N", "10;Amt1;V", null); plist.Add(p);

            // This parent has a single child, 01Al0701. The child holds Amt2, next to the parent's
            // Amt1.
            p = new Parameter
                ("01Al07", "Commuted Pension", null, null, pfcSalCmmtdPnsn, "N", "Y", "Y", "prm;Amt1;V", null); plist.Add(p);
            // This child's amount is the only field under 01Al07, so this group needs no integer
            // fields.
            p = new Parameter
                ("01Al0701", "Deduction Amount to be Claimed ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);

            // Retrenchment parent, with a single Yes/No child on Int_1.
            p = new Parameter
                ("01Al08", "Retrenchment", null, null, pfcSalRtrnchmt, "N", "Y", "Y", "prm;Amt1;V", null); plist.Add(p);
            // This child uses the 0|2|1 against |Yes|No pairing, so 2 goes with Yes and 1 with No,
            // the same as the other Yes/No questions in Part A.
            p = new Parameter
                ("01Al0801", "Approved by Central Govt. of India ?", null, null, null, null, null, null, "1;Int_1;F;0|2|1;|Yes|No", null); plist.Add(p);

            // Rows whose ninth argument has the form dg;dtN have no key-extending rows after them.
            // This row and 01Al10 both use dt2 with N, N, Y in the sixth to eighth positions.
            p = new Parameter
                ("01Al09", "Others", null, null, pfcSalOthers, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            p = new Parameter
                ("01Al10", "Allowances exempt u/s 10", null, null, pfcSalAllwc10, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            #endregion Salary

            #region Perquisites (01Pq)

            // Rent-free quarters parent. Its ninth argument is prm;;; followed by the note, so its
            // second and third parts are empty and it names no field of its own. All of the
            // group's data goes to the children's Int_1 and Amt1 to Amt4.
            p = new Parameter
                ("01Pq01", "Rent Free Quarters", null, null, pfcSalPrqRfq, "N", "N", "Y", "prm;;;Annual Salary = (Basic Salary + Bonus + Fees + Commission + All Taxable Allowances + DA)", null); plist.Add(p);
            // This is a city choice: 0|1|2 against |Metro City|Other City pairs 1 with Metro City
            // and 2 with Other City. Row 01Pq0201 repeats the same lists for the next group.
            p = new Parameter
                ("01Pq0101", "RFQ in which City ?", null, null, null, null, null, null, "1;Int_1;F;0|1|2;|Metro City|Other City", null); plist.Add(p);
            // Within this group, amounts are numbered Amt1 to Amt4. The 01Pq02 group reuses Amt1
            // to Amt3 with different labels, so a field name means something only together with
            // its parent key.
            p = new Parameter
                ("01Pq0102", "Rental value of Accomodation Rs. ?", null, null, null, null, null, null, "10;Amt1;V", null); plist.Add(p);
            // This label repeats the wording of 01Al0103 and 01Pq0203 ('Annual Salary Amount Rs.
            // ?'). Each copy sits under a different parent.
            p = new Parameter
                ("01Pq0103", "Annual Salary Amount Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);
            // Amt3 is used here for furniture and appliances. In the 01Pq02 group the same field
            // name holds rent recovered.
            p = new Parameter
                ("01Pq0104", "Value of Furniture & Other Household Appliances Rs. ?", null, null, null, null, null, null, "10;Amt3;V", null); plist.Add(p);
            // This is the fourth and last amount child of 01Pq01, at Amt4, the highest Amt number
            // used in Part A.
            p = new Parameter
                ("01Pq0105", "Actual Rent paid by Employee, if any, Rs. ?", null, null, null, null, null, null, "10;Amt4;V", null); plist.Add(p);

            // This row has the same shape as 01Pq01: prm;; with empty field parts, a free-text
            // note, and four child rows (one city choice and three amounts).
            p = new Parameter
                ("01Pq02", "Concessional Rental Accommodation by Employer", null, null, pfcSalPrqCra, "N", "N", "Y", "prm;;;Annual Salary = (Basic Salary + Bonus + Fees + Commission + All Taxable Allowances - DA)", null); plist.Add(p);
            // The city option lists here are identical to those on 01Pq0101, so both groups use 1
            // for Metro City and 2 for Other City.
            p = new Parameter
                ("01Pq0201", "CRA in which City ?", null, null, null, null, null, null, "1;Int_1;F;0|1|2;|Metro City|Other City", null); plist.Add(p);
            p = new Parameter
                ("01Pq0202", "Annual Rental value of Accomodation Rs. ?", null, null, null, null, null, null, "10;Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("01Pq0203", "Annual Salary Amount Rs. ?", null, null, null, null, null, null, "10;Amt2;V", null); plist.Add(p);
            // This last child of 01Pq02 uses Amt3. Unlike 01Pq01, this group has no Amt4.
            p = new Parameter
                ("01Pq0204", "Amount of Rent Recovered Rs. ?", null, null, null, null, null, null, "10;Amt3;V", null); plist.Add(p);

            // This row passes the member PropertyGridPrefix as its ninth argument instead of a
            // literal starting with prm, yet it is still followed by children 01Pq0301 to
            // 01Pq0303. A parent row can therefore be written either way.
            p = new Parameter
                ("01Pq03", "Educational Facilities", null, null, pfcSalPrqEduF, "N", "N", "Y", PropertyGridPrefix, null); plist.Add(p);
            // This group has a count on Int_1, a Yes/No on Int_2 and an amount on Amt1. Integer
            // and amount fields are numbered separately, so Int_1 and Amt1 can both appear in one
            // group.
            p = new Parameter
                ("01Pq0301", "Number of Children ?", null, null, null, null, null, null, "2;Int_1;V", null); plist.Add(p);
            // This Yes/No question uses 0|2|1 against |Yes|No on Int_2.
            p = new Parameter
                ("01Pq0302", "School maintained / patronised by Employer ?", null, null, null, null, null, null, "1;Int_2;F;0|2|1;|Yes|No", null); plist.Add(p);
            // This amount child starts at Amt1 because the parent's ninth argument,
            // PropertyGridPrefix, names no field here.
            p = new Parameter
                ("01Pq0303", "Net Amount of Free Concessional Educational Facilities Rs. ?", null, null, null, null, null, null, "10;Amt1;V", null); plist.Add(p);

            // Motor car parent, with three Yes/No children on Int_1, Int_2 and Int_3, each using
            // the 0|2|1 against |Yes|No pairing.
            p = new Parameter
                ("01Pq04", "Motor Car", null, null, pfcSalPrqMCar, "N", "N", "Y", PropertyGridPrefix, null); plist.Add(p);
            p = new Parameter
                ("01Pq0401", "Maintained by Employer ?", null, null, null, null, null, null, "1;Int_1;F;0|2|1;|Yes|No", null); plist.Add(p);
            // The '>' in the label is plain text inside the string.
            p = new Parameter
                ("01Pq0402", "Horse Power is > 16 ?", null, null, null, null, null, null, "1;Int_2;F;0|2|1;|Yes|No", null); plist.Add(p);
            p = new Parameter
                ("01Pq0403", "Driven by Chauffeur ?", null, null, null, null, null, null, "1;Int_3;F;0|2|1;|Yes|No", null); plist.Add(p);

            // Medical reimbursement stands alone. Its ninth argument, 1;Amt1, has only two parts:
            // no V and no option lists.
            p = new Parameter
                ("01Pq05", "Re-imbursement of Medical Expenses", null, null, pfcSalPrqMedReImb, "N", "Y", "N", "1;Amt1", null); plist.Add(p);

            // This Others row uses dg;dt2 with N, N, Y, the same as 01Al09 and 01Al10.
            p = new Parameter
                ("01Pq06", "Others", null, null, pfcSalPrqOthers, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            // Key 01Dn01 sits inside the Perquisites region, but its prefix is 01Dn, not 01Pq. It
            // is the only dg row in Part A whose sixth to eighth arguments are all N.
            p = new Parameter
                ("01Dn01", "Deductions", null, null, pfcSalDdnOthr, "N", "N", "N", "dg;dt2", null); plist.Add(p);

            #endregion Perquisites

            #endregion Part A - General Information

            #region Part B - Taxation

            #region Statement of Income

            #region Sch.HP / U/hr.HP (02S1) (02O1)

            // House-property keys use the 02S1 and 02O1 prefixes. This parent passes
            // PropertyGridPrefix and has one child, 02S10101, whose field O_Amt2 starts with O_
            // rather than the bare Amt names of Part A.
            p = new Parameter
                ("02S101", "Interest on Borrowed Capital", null, null, pfcSopDedIntBC, "N", "Y", "Y", PropertyGridPrefix, "HP, OHP - Interest on Borrowed Capital"); plist.Add(p);
            // Unlike the Part A children, this child also carries N, Y, N in the sixth to eighth
            // positions. Its mDgvcWidth is set to 435 before Add; 02O10101 below gets the same
            // 435.
            p = new Parameter
                ("02S10101", "Interest after 1/4/1999 in above Amount Rs.", null, null, null, "N", "Y", "N", "10;O_Amt2", null); p.mDgvcWidth = 435; plist.Add(p);

            // This Others row carries a tenth description ending in '(24)', which 02O102 repeats
            // with different wording.
            p = new Parameter
                ("02S102", "Others", null, null, pfcSopDedOther, "N", "N", "Y", "dg;dt2", "HP, OHP - Other Deductions (24)"); plist.Add(p);

            // This is the counterpart of 02S101 under the 02O1 prefix. Its ninth argument is the
            // literal 'prm;' with nothing after the separator, where 02S101 passes
            // PropertyGridPrefix.
            p = new Parameter
                ("02O101", "Interest on Borrowed Capital", null, null, pfcOhpDedIntBC, "N", "Y", "Y", "prm;", "HP, SOP - Interest on Borrowed Capital"); plist.Add(p);
            // This child matches 02S10101: field O_Amt2, flags N, Y, N, width 435. Only the label
            // text differs, ending in 'Rs./-'.
            p = new Parameter
                ("02O10101", "Interest after 1/4/1999 in above Amount Rs./-", null, null, null, "N", "Y", "N", "10;O_Amt2", null); p.mDgvcWidth = 435; plist.Add(p);

            p = new Parameter
                ("02O102", "Others", null, null, pfcOhpDedOther, "N", "N", "Y", "dg;dt2", "HP, SOP - Other Deductions (24)"); plist.Add(p);

            // Key 02O203 does not continue the 02O1 numbering above. Like the salary TDS row
            // 010103, it is an asterisk-labelled row with a literal fifth argument and a tenth
            // description.
            p = new Parameter
                ("02O203", "*TDS on House Property", null, null, "02O_Tds", null, null, null, null, "HP, OHP - TDS"); plist.Add(p);


            #endregion Sch.HP / U/hr.HP

            #region Sch.BP (03)

            // Business-income rows from here to 030124 put a short item number padded with spaces,
            // such as '1.  ', in the third argument and pass null from the sixth to the ninth. The
            // padding is part of the value passed.
            p = new Parameter
                ("030101", "Net Profit/Loss before tax as per P&L A/c", "1.  ", null,  pfcBpPLNetCnsldtd, null, null, null, null, "(B&P) Business Income"); plist.Add(p);
            // The third argument '2.  ' is padded to the same four characters as '1.  ' above.
            p = new Parameter
                ("030102", "Net Profit/Loss from speculative business included in P&L A/c", "2.  ", null, pfcBpPLSpecIncm, null, null, null, null, null); plist.Add(p);

            // The item number jumps to '11. '. The third argument records that number as text and
            // does not follow key order.
            p = new Parameter
                ("030103", "Depreciation debited included in P&L A/c", "11. ", null, pfcBpPLDprctn, null, null, null, null, null); plist.Add(p);

            // Rows 030104 to 030106 all pass '37. ' as the third argument. Only the key, the
            // label's rule letter and the fifth-argument member tell the 7A, 7B and 7C rows apart.
            p = new Parameter
                ("030104", "Net Profit/Loss from business or profession after applying Rule 7A", "37. ", null, pfcBpPL_R7A, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030105", "Net Profit/Loss from business or profession after applying Rule 7B", "37. ", null, pfcBpPL_R7B, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030106", "Net Profit/Loss from business or profession after applying Rule 7C", "37. ", null, pfcBpPL_R7C, null, null, null, null, null); plist.Add(p);

            // The key jumps from 030106 to 030110. Keys in this section are not contiguous, and
            // positions in sMasterData follow the Add calls, not numeric key order.
            p = new Parameter ("030110", "Profit/loss included in P&L A/c - 1st Sch.", "4.  ", null, pfcBpPL1st, null, null, null, null, null); plist.Add(p);

            // Rows 030111 to 030120 all pass '4.  ' as the third argument. They differ only by the
            // section in the label and by the fifth-argument member.
            p = new Parameter
                ("030111", "Profit/loss included in P&L A/c u/s 44AD", "4.  ", null,  pfcBpPL44AD, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030112", "Profit/loss included in P&L A/c u/s 44AE", "4.  ", null,  pfcBpPL44AE, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030113", "Profit/loss included in P&L A/c u/s 44AF", "4.  ", null,  pfcBpPL44AF, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030114", "Profit/loss included in P&L A/c u/s 44BB", "4.  ", null,  pfcBpPL44BB, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030115", "Profit/loss included in P&L A/c u/s 44BBA", "4.  ", null,  pfcBpPL44BBA, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030116", "Profit/loss included in P&L A/c u/s 44BBB", "4.  ", null,  pfcBpPL44BBB, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030117", "Profit/loss included in P&L A/c u/s 44B", "4.  ", null,  pfcBpPL44B, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030118", "Profit/loss included in P&L A/c u/s 44D", "4.  ", null,  pfcBpPL44D, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030119", "Profit/loss included in P&L A/c u/s 44DA", "4.  ", null,  pfcBpPL44DA, null, null, null, null, null); plist.Add(p);
            // This is the last of the '4.  ' rows. Its label names a chapter ('XII-G') instead of
            // a 44-series section.
            p = new Parameter
                ("030120", "Profit/loss included in P&L A/c u/c XII-G", "4.  ", null,  pfcBpPLXIIG, null, null, null, null, null); plist.Add(p);

            // The third argument moves to '5.  ' for the four exempt-income rows, 030121 to
            // 030124.
            p = new Parameter
                ("030121", "Exempt Income Cr.to P&L A/c - Agricultural Income", "5.  ", null, pfcBpPLAgriI, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030122", "Exempt Income Cr.to P&L A/c - Share of income from firms", "5.  ", null, pfcBpPLFirmIncm, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030123", "Exempt Income Cr.to P&L A/c - Share of income from AOP/BOI", "5.  ", null, pfcBpPLAopBoi, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("030124", "Exempt Income Cr.to P&L A/c - Others", "5.  ", null, pfcBpPLOthrIncm, null, null, null, null, null); plist.Add(p);

            // ICS rows use the longer key form 0302ICSnn and literal fifth arguments such as
            // '0302IcsDiv'. The sixth to eighth read N, Y, N, and the ninth and tenth are null.
            p = new Parameter
                ("0302ICS01", "Dividend", null, null, "0302IcsDiv", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0302ICS02", "Income Tax Refund", null, null, "0302IcsITRef", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0302ICS03", "Excess Provision of I Tax written back", null, null, "0302IcsXcesIt", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0302ICS04", "Rent", null, null, "0302IcsRent", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0302ICS05", "Profit on Sale of Fixed Assets", null, null, "0302IcsFa", "N", "Y", "N", null, null); plist.Add(p);
            // This is the last fixed ICS row. The Others row below differs from it in the flags
            // and the ninth argument.
            p = new Parameter
                ("0302ICS06", "Profit on Sale of Shares", null, null, "0302IcsShr", "N", "Y", "N", null, null); plist.Add(p);

            // The Others row of the ICS group switches to a dg;dt2 ninth argument with N, N, Y
            // flags and adds a tenth description; the six rows above have none.
            p = new Parameter
                ("0302ICS07", "Others", null, null, pfcBpIcsOthers, "N", "N", "Y", "dg;dt2", "(B&P) Less :- ICS  (Others)"); plist.Add(p);

            // DCS parents put the section number in the third argument ('35A'). Its child
            // 0303DCS0101 repeats '35A', so children in this group carry the parent's section text
            // as well as extending its key.
            p = new Parameter
                 ("0303DCS01", "Expdtr. on Acquisition of Patent/Copy Rights", "35A",  null, pfcBpDcs_35A, "N", "Y", "Y", PropertyGridPrefix, null);
            plist.Add(p);
            // This child has a leading 12 and field O_Amt2, and its width is set to 477.
            // Single-child groups in this section use 477, while two-child groups such as
            // 0303DCS02 split 255 and 222.
            p = new Parameter
                ("0303DCS0101", "Amount Debited to Profit & Loss Account Rs.", "35A", null, null, null, null, null, "12;O_Amt2;V", null); p.mDgvcWidth = 477; plist.Add(p);
            
            // The Know-How parent has two children. Their widths, 255 then 222, are the pair that
            // recurs for two-child groups in Chapter VI-A.
            p = new Parameter
                ("0303DCS02", "Expenditure on account of Know-How", "35AB",  null, pfcBpDcs_35AB, "N", "Y", "Y", PropertyGridPrefix, null);
            plist.Add(p);
            p = new Parameter
                ("0303DCS0201", "Amount Debited to Profit & Loss Account Rs.", "35AB", null, null, null, null, null, "12;O_Amt2;V", null); p.mDgvcWidth = 255; plist.Add(p);
            // This is a choice row whose option lists are 0|3|6 against |1/3rd|1/6th. It pairs 3
            // with '1/3rd' and 6 with '1/6th', not the 1 and 2 used on the Yes/No rows.
            p = new Parameter
                ("0303DCS0202", "Know How Rate  ...  1/3  OR 1/6  ... <3/6>", "35AB", null, null, null, null, null, "1;O_Amt3;F;0|3|6;|1/3rd|1/6th", null); p.mDgvcWidth = 222; plist.Add(p);

            // The 35D parent has four children. Its seventh argument is N, where the 0303DCS01 and
            // 0303DCS02 parents have Y.
            p = new Parameter
                ("0303DCS03", "Amortisation of Preliminary Expenses", "35D", null, pfcBpDcs_35D, "N", "N", "Y", PropertyGridPrefix, null); plist.Add(p);
            // Width 120 here matches the 0303DCS0303 and 0303DCS0304 rows; 0303DCS0302 gets 117.
            p = new Parameter
                ("0303DCS0301", "Amount Debited to Profit & Loss Account Rs.", "35D", null, null, null, null, null, "10;O_Amt1;V", null); p.mDgvcWidth = 120; plist.Add(p);
            // This Yes/No choice uses 0|1|2 against |No|Yes, so 1 pairs with No and 2 with Yes,
            // even though the label shows <Y>es before <N>o.
            p = new Parameter
                ("0303DCS0302", "Prior To 31/03/98   ...   <Y>es / <N>o", "35D", null, null, null, null, null, "1;O_Amt2;F;0|1|2;|No|Yes", null); p.mDgvcWidth = 117; plist.Add(p);
            // This child and the next use a four-part ninth argument, 10;O_Amt3;N;V and
            // 10;O_Amt4;N;V, with an extra N before the V that the other amount children lack.
            p = new Parameter
                ("0303DCS0303", "Higher of Capital Employed/Cost of Project", "35D", null, null, null, null, null, "10;O_Amt3;N;V", null); p.mDgvcWidth = 120; plist.Add(p);
            // Unlike its three siblings, this child passes null as the third argument instead of
            // '35D'.
            p = new Parameter
                ("0303DCS0304", "Preliminary Expenses to be Amortised   Rs.", null, null, null, null, null, null, "10;O_Amt4;N;V", null); p.mDgvcWidth = 120; plist.Add(p);

            // This row has no sub-entries: its ninth argument is null, its seventh is Y and its
            // eighth is N.
            p = new Parameter("0303DCS04", "Amortisation of Volutary Retirement Scheme", "35DDA", null, pfcBpDcs_35DDA, "N", "Y", "N", null, null); plist.Add(p);

            // This is the only DCS row with a fourth argument, the string 'BP'. It has a single
            // child, 0303DCS0701, with width 477.
            p = new Parameter
                ("0303DCS07", "Salary/Bonus/Commission/Remunrtn. to Partner", "40(b)", "BP", pfcBpDcs_40b, "N", "Y", "Y", PropertyGridPrefix, "(B&P) DCS - Salary/Bonus/Comn./Rmunrtn. to Partner");
            plist.Add(p);
            p = new Parameter
                ("0303DCS0701", "Enter the Actual Amount to be Deducted Rs.", "40(b)", null, null, null, null, null, "10;O_Amt2;V", null); p.mDgvcWidth = 477; plist.Add(p);

            // Keys continue 0303DCS08, 11, 12, 13 and so on. The skipped numbers have no rows, and
            // nothing in this file relies on DCS numbering being contiguous.
            p = new Parameter
                ("0303DCS08", "Interest To Partners", null, null, pfcBpDcs_Int2P, "N", "Y", "N", null, null); plist.Add(p);

            p = new Parameter
                ("0303DCS11", "Provision for Taxation", null, null, "0303DcsProvTx", "N", "Y", "N", null, null); plist.Add(p);

            p = new Parameter
                ("0303DCS12", "Donation", null, null, pfcBpDcs_Donatn, "N", "Y", "N", null, null); plist.Add(p);

            // The provision and loss rows from here to 0303DCS15 pass literal fifth arguments
            // starting with '0303_', while 0303DCS11 uses '0303Dcs'.
            p = new Parameter
                ("0303DCS13", "Provision for Gratuity", null, null, "0303_Prov4Grat", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0303DCS14", "Loss on Sale of Fixed Assets", null, null, "0303_FaLoss", "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("0303DCS15", "Motor Car Expenses for Personal Use", null, null, "0303_MCpUse", "N", "Y", "N", null, null); plist.Add(p);

            // The DCS Others row has the same dg;dt2 shape as the ICS Others row, with its own
            // tenth description.
            p = new Parameter("0303DCS16", "Others", null, null, pfcBpDcsOthers, "N", "N", "Y", "dg;dt2", "(B&P) Add  :- DCS  (Others)"); plist.Add(p);

            // The two book-profit summary rows pass the string 'N' as their ninth argument, where
            // other rows put a field spec or null.
            p = new Parameter("0312Add", "*Add : Additions", null, null, pfcBpAddBukP, "N", "N", "N", "N", null); plist.Add(p);
            p = new Parameter("0313Ded", "*Less : Deductions", null, null, pfcBpDedBukP, "N", "N", "N", "N", null); plist.Add(p);

            // These rows use the bare section as their label ('10A', '10AA'), with N, Y, N flags
            // and null ninth and tenth arguments. Rows 031601 to 031620 and 031701 to 031707 have
            // the same shape.
            p = new Parameter
                ("031501", "10A", null, null, pfcBpDedn10_A, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031502", "10AA", null, null, pfcBpDedn10_AA, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031503", "10B", null, null, pfcBpDedn10_B, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031504", "10BA", null, null, pfcBpDedn10_BA, "N", "Y", "N", null, null); plist.Add(p);

            // Keys 031601 to 031620 skip 07 to 09, 11, 13, 15 and 17 to 19. Order in the array
            // follows these Add calls regardless.
            p = new Parameter
                ("031601", "u/s 44AD", null, null, pfcBpG44_AD, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031602", "u/s 44AE", null, null, pfcBpG44_AE, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031603", "u/s 44AF", null, null, pfcBpG44_AF, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031604", "u/s 44BB", null, null, pfcBpG44_BB, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031605", "u/s 44BBA", null, null, pfcBpG44_BBA, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031606", "u/s 44BBB", null, null, pfcBpG44_BBB, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031610", "u/s 44B", null, null, pfcBpG44_B, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031612", "u/s 44D", null, null, pfcBpG44_D, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031614", "u/s 44DA", null, null, pfcBpG44_DA, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031616", "Chapter XII-G", null, null, pfcBpG44_XiiG, "N", "Y", "N", null, null); plist.Add(p);
            // This is the last row of the 0316 group with a section-style label, just before the
            // Others row.
            p = new Parameter
                ("031620", "First Schedule of IT-Act", null, null, pfcBpG44_1st, "N", "Y", "N", null, null); plist.Add(p);

            // This Others row uses dg;dt3, the only dt3 in this file, with N, N, N flags.
            p = new Parameter
                ("031650", "Others", null, null, pfcBpG_Othrs, "N", "N", "N", "dg;dt3", null); plist.Add(p);

            // Rows 031701 to 031707 use the same bare-section labels as 031501 onward.
            p = new Parameter
                ("031701", "33AB", null, null, pfcBpDi33_AB, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031702", "33ABA", null, null, pfcBpDi33_ABA, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031703", "35ABB", null, null, pfcBpDi35_ABB, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031704", "41", null, null, pfcBpDi41, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031705", "72A", null, null, pfcBpDi72_A, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031706", "80HHD", null, null, pfcBpDi80_HHD, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("031707", "80IA", null, null, pfcBpDi80_IA, "N", "Y", "N", null, null); plist.Add(p);

            // The third arguments here pair an item number with a sign, for example '7. (+)' and
            // '12ii.(-)'. The sign is only part of the string. Every row from 031901 to 031917
            // except 031908 passes dg;dt2.
            p = new Parameter
                ("031901", "Expenses debited to P&L A/c considered seperately", "7. (+)", null, pfcBpAD_Ecs, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031902", "Expenses debited to P&L A/c relate to Exempt Income", "8. (+)", null, pfcBpAD_ExpXmpt, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031903", "Depreciation allowable u/s 32(1)(i)", "12ii.(-)", null, pfcBpAD_Dpr32_1i, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031904", "Interest disallowable u/s 23 of MS and MED Act, 2006", "19.(+)", null, pfcBpAD_23MsMed, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031905", "Any other Addition u/s 28 to 44DA", "22.(+)", null, pfcBpAD_28_44DA, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031906", "Any other Income/Expense not included/allowable", "23.(+)", null, pfcBpAD_NonPL_Ie, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                ("031907", "Deduction allowable u/s 32(1)(iii)", "25.(-)", null, pfcBpAD_Ded32_1iii, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            // This is the only row of the 0319 group with a child: it passes PropertyGridPrefix,
            // and key 03190801 follows with field O_Amt2 and width 477.
            p = new Parameter
                ("031908", "Amount debited to Profit & Loss Account u/s 35AC", "29.(-)", null, pfcBpAD_35AC, "N", "Y", "Y", PropertyGridPrefix, null);
            plist.Add(p);
            // This child passes null as the third argument, unlike the 0303DCS children, which
            // repeat their parent's section text.
            p = new Parameter
                ("03190801", "Amount allowable as deduction", null, null, null, null, null, null, "12;O_Amt2;V", null); p.mDgvcWidth = 477; plist.Add(p);
            
            p = new Parameter
                ("031909", "Any other amount allowable as Deduction", "30.(-)", null, pfcBpAD_DedOthr, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            // Rows 031910 to 031917 continue with item numbers from '35i.1.(-)' to '35iv. (-)'.
            // Some contain an inner space, as in '35ii. (-)', and the strings are kept exactly as
            // typed.
            p = new Parameter
                 ("031910", "Deduction u/s 10A - STP", "35i.1.(-)", null, pfcBpAD_10aStp, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031911", "Deduction u/s 10A - EHTP", "35i.2.(-)", null, pfcBpAD_10aEhtp, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031912", "Deduction u/s 10A - FTZ", "35i.3.(-)", null, pfcBpAD_10aFtz, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031913", "Deduction u/s 10A - EPZ", "35i.4.(-)", null, pfcBpAD_10aEpz, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031914", "Deduction u/s 10A - SEZ", "35i.5.(-)", null, pfcBpAD_10aSez, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031915", "Deduction u/s 10AA", "35ii. (-)", null, pfcBpAD_10aa, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031916", "Deduction u/s 10B", "35iii.(-)", null, pfcBpAD_10b, "N", "N", "Y", "dg;dt2", null); plist.Add(p);
            p = new Parameter
                 ("031917", "Deduction u/s 10BA", "35iv. (-)", null, pfcBpAD_10ba, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            // Section-35 sub-clause rows use labels such as '35(1)(i)' and plain N, Y, N flags,
            // with no sub-entries.
            p = new Parameter
                ("032001", "35(1)(i)", null, null, pfcBp35_1_1, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("032002", "35(1)(ii)", null, null, pfcBp35_1_2, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("032003", "35(1)(iii)", null, null, pfcBp35_1_3, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("032004", "35(1)(iv)", null, null, pfcBp35_1_4, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("032005", "35(2AA)", null, null, pfcBp35_2AA, "N", "Y", "N", null, null); plist.Add(p);
            p = new Parameter
                ("032006", "35(2AB)", null, null, pfcBp35_2AB, "N", "Y", "N", null, null); plist.Add(p);

            // Rows 032100 to 032165 take an eleventh integer that rises by one per Add: 13 here,
            // 14 on the next row, and 60 at 032165. Labels of the follow-on rows begin with runs
            // of spaces, which remain part of the label text.
            p = new Parameter
                ("032100", "U/s 36-Insurance Premium against damage of stocks", null, null, pfcBpOi_36InsDmg, "N", "Y", "N", null, null, 13); plist.Add(p);
            p = new Parameter
                ("032101", "       Insurance Premium on Health of employees", null, null, pfcBpOi_36InsHlth, "N", "Y", "N", null, null, 14); plist.Add(p);
            p = new Parameter
                ("032102", "       Bonus or Commission to an employee", null, null, pfcBpOi_36EyBonus, "N", "Y", "N", null, null, 15); plist.Add(p);
            p = new Parameter
                ("032103", "       Interest paid iro borrowed Capital", null, null, pfcBpOi_36IntBc, "N", "Y", "N", null, null, 16); plist.Add(p);
            p = new Parameter
                ("032104", "       Discount on a zero coupon bond", null, null, pfcBpOi_36ZeroCb, "N", "Y", "N", null, null, 17); plist.Add(p);
            p = new Parameter
                ("032105", "       Contribution to Recognised PF", null, null, pfcBpOi_36Rpf, "N", "Y", "N", null, null, 18); plist.Add(p);
            p = new Parameter
                ("032106", "       Contribution to approved superannuation fund", null, null, pfcBpOi_36Asf, "N", "Y", "N", null, null, 19); plist.Add(p);
            p = new Parameter
                ("032107", "       Contribution to approved Gratuity", null, null, pfcBpOi_36Gratty, "N", "Y", "N", null, null, 20); plist.Add(p);
            p = new Parameter
                ("032108", "       Contribution to other Fund", null, null, pfcBpOi_36OthrF, "N", "Y", "N", null, null, 21); plist.Add(p);
            // This row is 032109 with integer 22. The integer follows row position in the block:
            // 13 plus the 9 rows since 032100.
            p = new Parameter
                ("032109", "       Amount of Bad & Doubtful Debts", null, null, pfcBpOi_36BdDebt, "N", "Y", "N", null, null, 22); plist.Add(p);
            p = new Parameter
                ("032110", "       Provision for Bad & Doubtful Debts", null, null, pfcBpOi_36ProvBdd, "N", "Y", "N", null, null, 23); plist.Add(p);
            p = new Parameter
                ("032111", "       Amount transferred to Special Reserve", null, null, pfcBpOi_36SpclRsrv, "N", "Y", "N", null, null, 24); plist.Add(p);
            p = new Parameter
                ("032112", "       Expndtr. for promoting Fly.planning", null, null, pfcBpOi_36FlyPlng, "N", "Y", "N", null, null, 25); plist.Add(p);
            p = new Parameter
                ("032113", "       Sum from employee as contribution to any fund", null, null, pfcBpOi_36Esi, "N", "Y", "N", null, null, 26); plist.Add(p);
            p = new Parameter
                ("032114", "       Any other disallowance", null, null, pfcBpOi_36OthrDa, "N", "Y", "N", null, null, 27); plist.Add(p);
            // The key jumps from 032114 to 032120, but the eleventh integer continues from 27 to
            // 28. That integer follows row position, not the digits of the key.
            p = new Parameter
                ("032120", "U/s 37-Expndtr. of Personal nature", null, null, pfcBpOi_37Prsnl, "N", "Y", "N", null, null, 28); plist.Add(p);
            p = new Parameter
                ("032121", "       Expndtr. on Advertisement", null, null, pfcBpOi_37Advtsmt, "N", "Y", "N", null, null, 29); plist.Add(p);
            p = new Parameter
                ("032122", "       Penalty/Fine for violation of any law", null, null, pfcBpOi_37FineL, "N", "Y", "N", null, null, 30); plist.Add(p);
            p = new Parameter
                ("032123", "       Any other Penalty/Fine", null, null, pfcBpOi_37FineOthr, "N", "Y", "N", null, null, 31); plist.Add(p);
            p = new Parameter
                ("032124", "       Expenditure on offence", null, null, pfcBpOi_37Offns, "N", "Y", "N", null, null, 32); plist.Add(p);
            p = new Parameter
                ("032125", "       Liability of contingent nature", null, null, pfcBpOi_37Contgnt, "N", "Y", "N", null, null, 33); plist.Add(p);
            p = new Parameter
                ("032126", "       Income not forming part of Total Income", null, null, pfcBpOi_37NotTI, "N", "Y", "N", null, null, 34); plist.Add(p);
            p = new Parameter
                ("032127", "       Any other amount Disallowable u/s 37", null, null, pfcBpOi_37OthrNa, "N", "Y", "N", null, null, 35); plist.Add(p);
            // The U/s 40 heading row takes 36, continuing from 35 on 032127.
            p = new Parameter
                ("032130", "U/s 40-Provisions of Chapter XVII-B", null, null,  pfcBpOi_40ProvChap, "N", "Y", "N", null, null, 36); plist.Add(p);
            p = new Parameter
                ("032131", "       Paid as STT", null, null, pfcBpOi_40Stt, "N", "Y", "N", null, null, 37); plist.Add(p);
            p = new Parameter
                ("032132", "       Paid as FBT", null, null, pfcBpOi_40Fbt, "N", "Y", "N", null, null, 38); plist.Add(p);
            p = new Parameter
                ("032133", "       Tax assessed on the basis of Profits", null, null, pfcBpOi_40OnProfit, "N", "Y", "N", null, null, 39); plist.Add(p);
            p = new Parameter
                ("032134", "       Paid as Wealth Tax", null, null, pfcBpOi_40Wtx, "N", "Y", "N", null, null, 40); plist.Add(p);
            p = new Parameter
                ("032135", "       Interest/Salary/Bonus to partner", null, null, pfcBpOi_40Isbc, "N", "Y", "N", null, null, 41); plist.Add(p);
            p = new Parameter
                ("032136", "       Any other disallowance", null, null, pfcBpOi_40OthrDa, "N", "Y", "N", null, null, 42); plist.Add(p);
            p = new Parameter
                ("032137", "       Disallowed in preceding Prvs.Yr.", null, null, pfcBpOi_40PrvsYr, "N", "Y", "N", null, null, 43); plist.Add(p);
            // The U/s 40A heading row takes 44. The follow-on labels below use eight leading
            // spaces rather than seven.
            p = new Parameter
                ("032140", "U/s 40A-Paid to persons specified in Sec.40A(2)(b)", null, null, pfcBpOi_40aPersn, "N", "Y", "N", null, null, 44); plist.Add(p);
            p = new Parameter
                ("032141", "        Amount in excess of Rs.20,000/=", null, null, pfcBpOi_40aXcs20K, "N", "Y", "N", null, null, 45); plist.Add(p);
            p = new Parameter
                ("032142", "        Provision for payment of Gratuity", null, null, pfcBpOi_40aGraty, "N", "Y", "N", null, null, 46); plist.Add(p);
            p = new Parameter
                ("032143", "        Paid by assessee as an Employer to any fund", null, null, pfcBpOi_40aAopBoi, "N", "Y", "N", null, null, 47); plist.Add(p);
            p = new Parameter
                ("032144", "        Any other disallowance", null, null, pfcBpOi_40aOthrDa, "N", "Y", "N", null, null, 48); plist.Add(p);
            // The first 43B block covers 032150 to 032155 with integers 49 to 54.
            p = new Parameter
                ("032150", "U/s 43B-Sum in nature of Tax, duty etc.(Allwbl.during Prvs.Yr)", null, null, pfcBpOi_43bTdcf, "N", "Y", "N", null, null, 49); plist.Add(p);
            p = new Parameter
                ("032151", "        Contribution to any Fund", null, null, pfcBpOi_43bPfSf, "N", "Y", "N", null, null, 50); plist.Add(p);
            p = new Parameter
                ("032152", "        Sum to an employee as Bonus/Commission", null, null, pfcBpOi_43bBonus, "N", "Y", "N", null, null, 51); plist.Add(p);
            p = new Parameter
                ("032153", "        Sum as Interest on any Loan", null, null, pfcBpOi_43bLoanInt, "N", "Y", "N", null, null, 52); plist.Add(p);
            p = new Parameter
                ("032154", "        Sum as Interest on any Sch.Bank Loan", null, null, pfcBpOi_43bIntBank, "N", "Y", "N", null, null, 53); plist.Add(p);
            p = new Parameter
                ("032155", "        Sum towards Leave encashment", null, null, pfcBpOi_43bLvEncsh, "N", "Y", "N", null, null, 54); plist.Add(p);
            // The second 43B block repeats the sub-item labels of 032151 to 032155 with fewer
            // leading spaces and 'Dr.to P&L' on its heading row. Its integers continue from 55 to
            // 60.
            p = new Parameter
                ("032160", "Dr.to P&L u/s 43B - Sum in the nature of Tax, duty etc.", null, null, pfcBpOi_43bDrTdcf, "N", "Y", "N", null, null, 55); plist.Add(p);
            p = new Parameter
                ("032161", "      Contribution to any Fund", null, null, pfcBpOi_43bDrPfSf, "N", "Y", "N", null, null, 56); plist.Add(p);
            p = new Parameter
                ("032162", "      Sum to an employee as Bonus/Commission", null, null, pfcBpOi_43bDrBonus, "N", "Y", "N", null, null, 57); plist.Add(p);
            p = new Parameter
                ("032163", "      Sum as Interest on any Loan", null, null, pfcBpOi_43bDrLoanInt, "N", "Y", "N", null, null, 58); plist.Add(p);
            p = new Parameter
                ("032164", "      Sum as Interest on any Sch.Bank Loan", null, null, pfcBpOi_43bDrIntBank, "N", "Y", "N", null, null, 59); plist.Add(p);
            p = new Parameter
                ("032165", "      Sum towards Leave encashment", null, null, pfcBpOi_43bDrLvEncsh, "N", "Y", "N", null, null, 60); plist.Add(p);

            // Book-profit additions 033101 to 033107 all pass 60 as the eleventh integer, the same
            // as 032165, so in this block the integer does not rise from row to row. The third
            // argument is 'Add  (+)' on the first row and '     (+)' after it.
            p = new Parameter
                ("033101", "Income Tax paid or payable or its provision (othr than FBT)", "Add  (+)", null, pfcBpBukA_ItxPd, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033102", "Reserve (except reserve u/s 33AC)", "     (+)", null, pfcBpBukA_Rsrve, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033103", "Provisions for unascertained liability", "     (+)", null, pfcBpBukA_ProvUL, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033104", "Provisions for loss of subsidiary companies", "     (+)", null, pfcBpBukA_ProvLosSc, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033105", "Dividend paid or proposed", "     (+)", null, pfcBpBukA_DivPd, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033106", "Expenditure related to exempt income u/s 10,10A,10B,11 or 12", "     (+)", null, pfcBpBukA_Exp10, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033107", "Depreciation attributable to revaluation of assets", "     (+)", null, pfcBpBukA_Dprctn, "N", "Y", "N", null, null, 60); plist.Add(p);
            // The Others row of the additions block leaves out the eleventh integer and uses
            // dg;dt2 with N, N, Y.
            p = new Parameter
                ("033129", "Others", "     (+)", null, pfcBpBukA_Othr, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            // The deductions block mirrors the additions: 'Less (-)' on its first row, '     (-)'
            // after it, and 60 again as the eleventh integer.
            p = new Parameter
                ("033151", "Amount withdrawn from Reserve or provisions, credited to P&L", "Less (-)", null, pfcBpBukD_WthdrwRsrv, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033152", "Income exempt u/s 10,10A,10B,11 or 12", "     (-)", null, pfcBpBukD_Xmpt10, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033153", "Amount withdrawn from Revaluation reserve, credited to P&L", "     (-)", null, pfcBpBukD_WthdrwRrDpr, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033154", "Loss b/fd or unabsorbed depreciation", "     (-)", null, pfcBpBukD_UnabsDpr, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033155", "Profit of sick Indstrl.Co. till accumulated losses", "     (-)", null, pfcBpBukD_SickIndlCo, "N", "Y", "N", null, null, 60); plist.Add(p);
            // This Others row closes the deductions block with dg;dt2 and no integer, like 033129.
            p = new Parameter
                ("033179", "Others", "     (-)", null, pfcBpBukD_Othr, "N", "N", "Y", "dg;dt2", null); plist.Add(p);

            // The Misc rows pass 'Misc' as the third argument and keep 60 as the integer. Their
            // labels state a 1=Yes, 2=No coding in text. These rows carry no option-list string,
            // so that coding appears only in the label.
            p = new Parameter
                ("033191", "P&L prepared in accordance with Sch.6 of Co.Act ?  1=Yes, 2=No", "Misc", null, pfcBpBukM_PlSch6, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033192", "Methods adopted for A/cs laid befor Co.AGM same as P&L ?  1=Yes, 2=No", "Misc", null, pfcBpBukM_PlChngeAgm, "N", "Y", "N", null, null, 60); plist.Add(p);
            // The assessment year is written into this label and the next as literal text, so it
            // does not follow Constants.EYr or NYr the way the UP1001 label does.
            p = new Parameter
                ("033193", "Tax u/s 115JB in Ass.Year 2006-07 ?", "Misc", null, pfcBpBukM_PrvYrTx115, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("033194", "Tax u/other prov.of Act in Ass.Year 2006-07 ?", "Misc", null, pfcBpBukM_PrvYrTxNrml, "N", "Y", "N", null, null, 60); plist.Add(p);

            // Presumptive-income summary rows come in threes per section: gross receipts,
            // additions and deductions (037PI1-3, 038PI1-3, 039PI1-3). All of them pass null in
            // the third and fourth and in the sixth to ninth positions, with literal fifth
            // arguments starting '03BP_'.
            p = new Parameter
                ("037PI1", "*Presumptive Income u/s 44AD", null, null, "03BP_44AD_GR", null, null, null, null, "(B&P) 44AD - Gross Receipts"); plist.Add(p);
            p = new Parameter
                ("037PI2", "*u/s 44AD - Additions", null, null, "03BP_44AD_Add", null, null, null, null, "(B&P) 44AD - Additions"); plist.Add(p);
            p = new Parameter
                ("037PI3", "*u/s 44AD - Deductions", null, null, "03BP_44AD_Ded", null, null, null, null, "(B&P) 44AD - Deductions"); plist.Add(p);
            // 038PI1 is the only one of these nine rows whose tenth argument is null.
            p = new Parameter
                ("038PI1", "*Presumptive Income u/s 44AE", null, null, "03BP_44AE_GR", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("038PI2", "*u/s 44AE - Additions", null, null, "03BP_44AE_Add", null, null, null, null, "(B&P) 44AE - Additions"); plist.Add(p);
            p = new Parameter
                ("038PI3", "*u/s 44AE - Deductions", null, null, "03BP_44AE_Ded", null, null, null, null, "(B&P) 44AE - Deductions"); plist.Add(p);
            p = new Parameter
                ("039PI1", "*Presumptive Income u/s 44AF", null, null, "03BP_44AF_GR", null, null, null, null, "(B&P) 44AF - Gross Receipts"); plist.Add(p);
            p = new Parameter
                ("039PI2", "*u/s 44AF - Additions", null, null, "03BP_44AF_Add", null, null, null, null, "(B&P) 44AF - Additions"); plist.Add(p);
            p = new Parameter
                ("039PI3", "*u/s 44AF - Deductions", null, null, "03BP_44AF_Ded", null, null, null, null, "(B&P) 44AF - Deductions"); plist.Add(p);

            // This row's eighth to tenth arguments are null while the sixth and seventh read N and
            // Y. The third argument '10 (2A)' contains a space.
            p = new Parameter
                ("03FD01", "Exempt u/s 10(2A)", "10 (2A)", null, "03F_10_2A", "N", "Y", null, null, null); plist.Add(p);

            // This is a second presumptive-income set, with 03PI keys and fifth arguments starting
            // '03PI_' rather than '03BP_'. The labels of 03PI01 to 03PI03 repeat those of 037PI1,
            // 038PI1 and 039PI1, so a label alone does not identify a row.
            p = new Parameter
                ("03PI01", "Presumptive Income u/s 44AD", null, null, "03PI_44AD_GR", null, null, null, null, "(PI) 44AD - Gross Receipts"); plist.Add(p);
            // Key 03PI012 begins with the whole key 03PI01 and adds one digit, unlike the
            // two-character extension used by children such as 01Al0101. It directly follows
            // 03PI01 in the list.
            p = new Parameter
                ("03PI012", "*u/s 44AD - Additions", null, null, "03PI_44AD_Add", null, null, null, null, "(PI) 44AD - Additions"); plist.Add(p);
            p = new Parameter
                ("03PI013", "*u/s 44AD - Deductions", null, null, "03PI_44AD_Ded", null, null, null, null, "(PI) 44AD - Deductions"); plist.Add(p);
            // 03PI02 has no tenth description, matching 038PI1 in the first set.
            p = new Parameter
                ("03PI02", "Presumptive Income u/s 44AE", null, null, "03PI_44AE_GR", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("03PI022", "*u/s 44AE - Additions", null, null, "03PI_44AE_Add", null, null, null, null, "(PI) 44AE - Additions"); plist.Add(p);
            p = new Parameter
                ("03PI023", "*u/s 44AE - Deductions", null, null, "03PI_44AE_Ded", null, null, null, null, "(PI) 44AE - Deductions"); plist.Add(p);
            p = new Parameter
                ("03PI03", "Presumptive Income u/s 44AF", null, null, "03PI_44AF_GR", null, null, null, null, "(PI) 44AF - Gross Receipts"); plist.Add(p);
            p = new Parameter
                ("03PI032", "*u/s 44AF - Additions", null, null, "03PI_44AF_Add", null, null, null, null, "(PI) 44AF - Additions"); plist.Add(p);
            p = new Parameter
                ("03PI033", "*u/s 44AF - Deductions", null, null, "03PI_44AF_Ded", null, null, null, null, "(PI) 44AF - Deductions"); plist.Add(p);

            // The speculation, firm-share and URF rows (03SI, 03Spf, 03Urf) are asterisk-labelled
            // summaries with literal fifth arguments and descriptions.
            p = new Parameter
                ("03SI1", "*Speculation Income", null, null, "03SI_SpecIncm", null, null, null, null, "Speculation Income"); plist.Add(p);
            p = new Parameter
                ("03SI2", "*Speculation Income (Common Exp)", null, null, "03SI_ComnExp", null, null, null, null, "Speculation Income (Common Expenses)"); plist.Add(p);

            p = new Parameter
                ("03Spf01", "*Share Profit Of Firms (Profit)", null, null, "03SPF_Profit", null, null, null, null, "Share Profit Of Firms (Profit)"); plist.Add(p);
            p = new Parameter
                ("03Spf02", "*Share Profit Of Firms (Interest)", null, null, "03SPF_Interest", null, null, null, null, "Share Profit Of Firms (Interest)"); plist.Add(p);
            p = new Parameter
                ("03Spf03", "*Share Profit Of Firms (Sal/Remnrtn)", null, null, "03SPF_SalRem", null, null, null, null, "Share Profit Of Firms (Sal/Remnrtn)"); plist.Add(p);
            p = new Parameter
                ("03Spf04", "*Share Profit Of Firms (Deductions)", null, null, "03SPF_DEDN", null, null, null, null, "Share Profit Of Firms (Deductions)"); plist.Add(p);
            // This row differs from the four above: it passes the member pfcSpfXmpt10_2A, has no
            // asterisk in its label and has no description.
            p = new Parameter
                ("03Spf05", "Exempt u/s 10(2A)", null, null, pfcSpfXmpt10_2A, null, null, null, null, null); plist.Add(p);

            // The URF pair closes the business section with the same asterisk-summary shape.
            p = new Parameter
                ("03Urf01", "*Share of URF/AOP/BOI", null, null, "03URF_Share", null, null, null, null, "Share of URF/AOP/BOI"); plist.Add(p);
            p = new Parameter
                ("03Urf02", "*Share of URF/AOP/BOI (Deductions)", null, null, "03URF_DEDN", null, null, null, null, "Share Of URF/AOP/BOI (Deductions)"); plist.Add(p);

            #endregion Sch.BP

            #region Sch.CG (04)

            // Long-term capital-gain deduction rows put the section number in the third argument
            // ('54', '54B'). Their eighth argument is null except on the Others row 04LtD50. Keys
            // step by three (01, 03, 06, 09 and so on), and the short-term rows 04StD01 onward
            // repeat the same steps and sections.
            p = new Parameter("04LtD01", "Sale of Resdntl.House & Inv. in Resdntl.House", "54", null, pfcCgLt_54, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD03", "Transfer of Land used for Agricultural purpose", "54B", null, pfcCgLt_54B, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD06", "Compulsory Acqsn.of Lands & Bldgs...owning IU", "54D", null, pfcCgLt_54D, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD09", "Investment of C-Gain in LT Specified Assets", "54EC", null, pfcCgLt_54EC, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD12", "On transfer of certain Listed Securities/Unit", "54ED", null, pfcCgLt_54ED, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD15", "Sale of Other Asset & Investment in Res.House", "54F", null, pfcCgLt_54F, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD18", "Capital Gains on shifting IU from Urban Areas", "54G", null, pfcCgLt_54G, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04LtD21", "Capital Gains on shifting IU to SEZ", "54GA", null, pfcCgLt_54GA, "N", "Y", null, null, null);
            plist.Add(p);

            // This is the only row in the block with a fourth argument, 'GDEW'. The same string
            // appears on rows 05170 to 05172.
            p = new Parameter("04LtD31", "Deductions U/s 11(1A) for Charitable Trust", "11(1A)", "GDEW", pfcCgLt_11_1A, "N", "Y", null, null, null);
            plist.Add(p);

            // The Others rows in both capital-gain blocks pass Y, Y, N in the sixth to eighth
            // positions. Outside the ATC10 to ATC19 rows, these are the only rows with Y in the
            // sixth position.
            p = new Parameter("04LtD50", "Others", null, null, pfcCgLt_Othrs, "Y", "Y", "N", null, null);
            plist.Add(p);

            // These are summary rows for the capital-gains head: deemed income, long-term, exempt
            // long-term and short-term. Each has only a fifth and a tenth argument. 04LT1, 04LTX1
            // and 04ST1 pass members, while 04DI1 and 04ST2 pass literals.
            p = new Parameter
                ("04DI1", "*Deemed Income", null, null, "04DI", null, null, null, null, "Cg - Deemed Income");
            plist.Add(p);

            p = new Parameter
                ("04LT1", "*Long Term Capital Gains", null, null, pfcCgLT, null, null, null, null, "Cg - Long Term Capital Gains");
            plist.Add(p);
            p = new Parameter
                ("04LTX1", "*Exempt Long Term Capital Gains", null, null, pfcCgLTXmpt, null, null, null, null, "Cg - Exempt Long Term CG u/s 10(36,38)");
            plist.Add(p);

            p = new Parameter
                ("04ST1", "*Short Term Capital Gains", null, null, pfcCgST, null, null, null, null, "Cg - Short Term Capital Gains");
            plist.Add(p);

            p = new Parameter
                ("04ST2", "*Short Term CG (Common Expenses)", null, null, "04STCG_CmnExp", null, null, null, null, "Cg - Short Term CG (Common Expenses)");
            plist.Add(p);
            // Short-term deduction rows 04StD01 to 04StD50 mirror 04LtD01 to 04LtD50 row for row,
            // except that 04LtD31 has no short-term counterpart.
            p = new Parameter("04StD01", "Sale of Resdntl.House & Inv. in Resdntl.House", "54", null, pfcCgSt_54, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD03", "Transfer of Land used for Agricultural purpose", "54B", null, pfcCgSt_54B, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD06", "Compulsory Acqsn.of Lands & Bldgs...owning IU", "54D", null, pfcCgSt_54D, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD09", "Investment of C-Gain in LT Specified Assets", "54EC", null, pfcCgSt_54EC, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD12", "On transfer of certain Listed Securities/Unit", "54ED", null, pfcCgSt_54ED, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD15", "Sale of Other Asset & Investment in Res.House", "54F", null, pfcCgSt_54F, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD18", "Capital Gains on shifting IU from Urban Areas", "54G", null, pfcCgSt_54G, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD21", "Capital Gains on shifting IU to SEZ", "54GA", null, pfcCgSt_54GA, "N", "Y", null, null, null);
            plist.Add(p);

            p = new Parameter("04StD50", "Others", null, null, pfcCgSt_Othrs, "Y", "Y", "N", null, null);
            plist.Add(p);

            // Deemed-gain rows use the section number itself as the label ('50B', '54') and keys
            // stepping by three from 01 to 24. The short-term block comes first; 04LtDg01 to
            // 04LtDg24 repeat it with Lt members.
            p = new Parameter
                ("04StDg01", "50B", null, null, pfcCgDmdGnSt_50B, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg03", "54", null, null, pfcCgDmdGnSt_54, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg06", "54B", null, null, pfcCgDmdGnSt_54B, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg09", "54D", null, null, pfcCgDmdGnSt_54D, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg12", "54EC", null, null, pfcCgDmdGnSt_54EC, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg15", "54ED", null, null, pfcCgDmdGnSt_54ED, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg18", "54F", null, null, pfcCgDmdGnSt_54F, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg21", "54G", null, null, pfcCgDmdGnSt_54G, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04StDg24", "54GA", null, null, pfcCgDmdGnSt_54GA, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg01", "50B", null, null, pfcCgDmdGnLt_50B, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg03", "54", null, null, pfcCgDmdGnLt_54, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg06", "54B", null, null, pfcCgDmdGnLt_54B, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg09", "54D", null, null, pfcCgDmdGnLt_54D, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg12", "54EC", null, null, pfcCgDmdGnLt_54EC, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg15", "54ED", null, null, pfcCgDmdGnLt_54ED, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg18", "54F", null, null, pfcCgDmdGnLt_54F, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg21", "54G", null, null, pfcCgDmdGnLt_54G, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("04LtDg24", "54GA", null, null, pfcCgDmdGnLt_54GA, "N", "Y", "N", null, null);
            plist.Add(p);

            #endregion Sch.CG

            #region Sch.IFOS (05)

            // IFOS keys are five digits, starting 051 for income and 052 for expenses. The two
            // winnings rows carry N, Y, N flags and a description but no ninth argument.
            p = new Parameter
                 ("05101", "Winnings from Lottery,C/W Puzzle,Card Gme.etc", null, null, pfcIfosLotry, "N", "Y", "N", null, "IFOS - Lottery Income");
            plist.Add(p);
            p = new Parameter
                 ("05102", "From owning & maintaining Race Horses", null, null, pfcIfosHorse, "N", "Y", "N", null, "IFOS - Horse Race Income");
            plist.Add(p);

            // The interest rows pass an eleventh boolean. It is true on most dg;dt4 rows, left out
            // on 05115 and 05122, and false on 05121, whose ninth argument is dg;dtNsc.
            p = new Parameter
                ("05113", "Interest on Debentures", null, null, pfcIfosDebInt, "N", "N", "Y", "dg;dt4", "IFOS - Debenture Interest", true); plist.Add(p);
            p = new Parameter
                ("05114", "Interest on Securities", null, null, pfcIfosSecInt, "N", "N", "Y", "dg;dt4", "IFOS - Securities Interest", true); plist.Add(p);
            p = new Parameter
                ("05115", "Interest on Loan", null, null, pfcIfosLoanInt, "N", "N", "Y", "dg;dt4", "IFOS - Loan Interest  (Rcvd)"); plist.Add(p);
            p = new Parameter
                ("05116", "Interest on FD with Companies", null, null, pfcIfosFdInt, "N", "N", "Y", "dg;dt4", "IFOS - FD with Co. Interest", true); plist.Add(p);
            p = new Parameter
                ("05117", "Interest From Finance Company for Housing", null, null, pfcIfosHsgFinInt, "N", "N", "Y", "dg;dt4", "Interest from Hsg. Finance Co.", true);
            plist.Add(p);
            p = new Parameter
                ("05118", "Interest on Security of Central / State Govt.", null, null, pfcIfosGovtSec, "N", "N", "Y", "dg;dt4", "Interest on Security of Central / State Govt.", true);
            plist.Add(p);
            // The bank interest row follows the same dg;dt4 with true shape as the debenture and
            // securities rows.
            p = new Parameter
                ("05119", "Bank Interest", null, null, pfcIfosBnkInt, "N", "N", "Y", "dg;dt4", "Bank Interest", true); plist.Add(p);
            // NSC encashed is an amount-only row (N, Y, N, no ninth argument), while the accrued
            // row below is a dg row.
            p = new Parameter
                ("05120", "Interest on N.S.C. encashed", null, null, pfcIfosNscEncshd, "N", "Y", "N", null, "Interest on NSC Encashed");
            plist.Add(p);
            // This is the only row with dg;dtNsc, and the only row here that passes false
            // explicitly instead of leaving the boolean out.
            p = new Parameter
                ("05121", "Interest Accrued on N.S.C.", null, null, pfcIfosNscAcc, "N", "N", "Y", "dg;dtNsc", "NSC Interest Accrued", false);
            plist.Add(p);
            p = new Parameter
                ("05122", "Interest on Infrastructure Bonds", null, null, pfcIfosInfraB, "N", "N", "Y", "dg;dt4", "Infrastructure Bonds Interest");
            plist.Add(p);
            // Deposit-interest rows 05123 and 05124 have no ninth or tenth argument and carry N,
            // Y, N flags, unlike the dg;dt4 interest rows around them.
            p = new Parameter
               ("05123", "Interest on Deposits with Finance Co. for Housing", null, null, pfcIfosIntFinCoDeposit, "N", "Y", "N", null, null);
            plist.Add(p);
            p = new Parameter
                ("05124", "Interest on Deposits with Housing Boards,etc.", null, null, pfcIfosIntHsgBDeposit, "N", "Y", "N", null, null);
            plist.Add(p);
            p = new Parameter
                ("05125", "Other Interest", null, null, pfcIfosOthrInt, "N", "N", "Y", "dg;dt4", "IFOS - Other Interest", true); plist.Add(p);

            // The not-exempt dividend row uses dg;dt4 with true. The exempt dividend row 07202
            // uses dg;dt2.
            p = new Parameter
                ("05136", "Dividend Income (Not Exempted)", null, null, pfcIfosDivNotXmptd, "N", "N", "Y", "dg;dt4", "IFOS - Dividends (Not Exempted)", true);
            plist.Add(p);
            p = new Parameter
                ("05137", "Rental Income from Machinery, Plants etc.", null, null, pfcIfosRentalIncm, "N", "Y", "N", null, "IFOS - Rental Income on Machinery, plants etc.");
            plist.Add(p);

            // Commission parent 05140 passes PropertyGridPrefix and has two children, 0514001 and
            // 0514002, whose keys add two digits. Their field names are Os_Qty and Os_Tds, not
            // Amt-style names.
            p = new Parameter
                 ("05140", "Commission Income from LIC", null, null, pfcIfosLic, "N", "Y", "Y", PropertyGridPrefix, "IFOS - Commission Income - LIC");
            plist.Add(p);
            p = new Parameter
                ("0514001", "First Year Commission Amount\u00A0?", null, null, null, null, null, null, "12;Os_Qty;V", null);
            p.mDgvcWidth = 235; plist.Add(p);
            p = new Parameter
                ("0514002", "Renewal Commission Amount\u00A0?", null, null, null, null, null, null, "12;Os_Tds;V", null);
            p.mDgvcWidth = 210; plist.Add(p);
            // This row and 05140 are both commission rows, but this one has no children and flags
            // N, Y, N.
            p = new Parameter
                ("05150", "Commission Income from UTI/MF/PO", null, null, pfcIfosUtiMf, "N", "Y", "N", null, "IFOS - Commission Income - UTI/MF");
            plist.Add(p);

            p = new Parameter
                ("05151", "Income from Family Pension", null, null, pfcIfosFmlyPnsn, "N", "Y", "N", null, "IFOS - Family Pension");
            plist.Add(p);
            p = new Parameter
                ("05152", "Gift taxable as Income U/s.56(2)(v)", null, null, pfcIfosGiftTax, "N", "Y", "N", null, "IFOS - Gifts Received");
            plist.Add(p);

            // This row shares its tenth description 'IFOS - Gifts Received' with 05152; the key
            // and label differ.
            p = new Parameter
                ("05155", "Gift taxable (upto Rs.50,000)", null, null, pfcIfosGiftTax2, "N", "Y", "N", null, "IFOS - Gifts Received");
            plist.Add(p);
            // Rows 05170 to 05172 carry 'GDEW' in the fourth argument and no description.
            p = new Parameter
                ("05170", "Voluntary contrbutn. received U/s 12", null, "GDEW", pfcIfosVc12, "N", "Y", "N", null, null);
            plist.Add(p);
            p = new Parameter
                ("05171", "Voluntary contrbutn. towards corpus of Trust", null, "GDEW", pfcIfosVccTrust, "N", "Y", "N", null, null);
            plist.Add(p);

            p = new Parameter
                ("05172", "Anonymous donations to be taxed u/s 115BBC", null, "GDEW", pfcIfosAnymsDontn, "N", "Y", "N", null, null);
            plist.Add(p);

            // The income block's Others row uses dg;dt4 with true, like the interest rows. The
            // expense rows that follow switch to dg;dt2 or to no ninth argument.
            p = new Parameter
                               ("05190", "Others", null, null, pfcIfosOthers, "N", "N", "Y", "dg;dt4", "IFOS - Others", true); plist.Add(p);
            // Interest paid uses N, N, N with dg;dt2 and no boolean, while 05202 just below uses
            // N, N, Y with true.
            p = new Parameter
                               ("05201", "Interest Paid", null, null, pfcIfosIntPd, "N", "N", "N", "dg;dt2", "IFOS - Interest Paid"); plist.Add(p);
            p = new Parameter
                ("05202", "Expenses Incurred", null, null, pfcIfosExpI, "N", "N", "Y", "dg;dt2", "IFOS - Expenses Incurred", true); plist.Add(p);
            // Depreciation is an amount-only row with N, Y, N flags, like the race-horse expense
            // row after it.
            p = new Parameter
                ("05203", "Depreciation", null, null, pfcIfosDprctn, "N", "Y", "N", null, "IFOS - Depreciation"); plist.Add(p);
            p = new Parameter
                ("05204", "Expenses related to maintaining race horses", null, null, pfcIfosExpHr, "N", "Y", "N", null, "IFOS - Depreciation"); plist.Add(p);

            #endregion Sch.IFOS

            #region Sch.D6A (06)

            // Chapter VI-A rows put the section ('80C', '80D') in the third argument. CodeForIT is
            // set after construction on some rows only, starting with 262 here; rows 06102 to
            // 06125 never have it assigned in this file.
            p = new Parameter
                ("06101", "Life Insurance Premium", "80C", null, pfcD6a_80c_Lip, "N", "N", "Y", "dg;dtLIP", "80C - Life Insurance Premium"); p.CodeForIT = "262"; plist.Add(p);
            // Many 80C rows share the ninth argument 10;D_Amt1;V and leave the eighth null. None
            // of them has child rows, so D_Amt1 repeats across separate entries.
            p = new Parameter
                ("06102", "Subscriptions to Public Provident Fund", "80C", null, pfcD6a_80c_Ppf, "N", "Y", null, "10;D_Amt1;V", "80C - PPF"); plist.Add(p);
            p = new Parameter
                ("06103", "Contribution to Recognised Provident Fund", "80C", null, "061_80cPF", "N", "Y", null, "10;D_Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("06104", "Issue for opertg. New Infrastructure Facility", "80C", null, pfcD6a_80c_Infra, "N", "N", "Y", "dg;dt2", "80C - New Infrastructure Facility"); plist.Add(p);
            p = new Parameter
                ("06105", "Payment for the Purchase of Residential House", "80C", null, "061_80cPRH", "N", "Y", null, "10;D_Amt1;V", "80C - Purchase of Residential House"); plist.Add(p);
            p = new Parameter
                ("06106", "Payment for Construction of Residential House", "80C", null, "061_80cCRH", "N", "Y", null, "10;D_Amt1;V", "80C - Construction of Residential House");
            plist.Add(p);
            // Housing-loan repayment is the 80C row with a null ninth argument where its
            // neighbours pass 10;D_Amt1;V.
            p = new Parameter
                ("06107", "Repayment of Housing Loan", "80C", null, "061_80cRepayHL", "N", "Y", null, null, "80C - Repayment of Housing Loan"); plist.Add(p);
            p = new Parameter
                ("06108", "Contribution made to Family Pension Scheme", "80C", null, "061_80cFPS", "N", "Y", null, "10;D_Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("06109", "Deposits 10/15 Yr. in P O Savings Bank", "80C", null, "061_80cPO", "N", "Y", null, "10;D_Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("06110", "Contr. in Unit-Linked Insurance Plan 71-UTI", "80C", null, "061_80cULIP", "N", "Y", null, "10;D_Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("06111", "Subscription to N.S.C.", "80C", null, "061_80cSNSC", "N", "Y", null, "10;D_Amt1;V", "80C - NSC Subscription"); plist.Add(p);
            // 'Interest Accrued on N.S.C.' appears twice as a label: here under 80C with key
            // 06112, and as 05121 under IFOS, each with a different fifth-argument member.
            p = new Parameter
                ("06112", "Interest Accrued on N.S.C.", "80C", null, pfcD6a_80c_NscIntAcc, "N", "Y", null, "10;D_Amt1;V", null); plist.Add(p);
            p = new Parameter
                ("06113", "Tuition Fees of Children", "80C", null, "061_80cTtnFees", "N", "Y", null, "10;D_Amt1;V", "80C - Tuition Fees"); plist.Add(p);
            p = new Parameter
                ("06114", "5 Year Fixed Deposit with Bank", "80C", null, "061_80cBnkFd5Yr", "N", "Y", null, "10;D_Amt1;V", "80C - 5 Year Bank FD"); plist.Add(p);
            // The 80C block ends at key 06125. Keys 06115 to 06124 have no rows.
            p = new Parameter
                ("06125", "Others", "80C", null, pfcD6a_80c_Others, "N", "N", "Y", "dg;dt2", "80C - Others"); plist.Add(p);
            // From here to 06224, most rows do construction, CodeForIT and Add in one statement.
            // The fourth argument is a short string such as 'I', 'HNI' or 'ACHNIBPLTGDEW', and it
            // is identical across rows that share it.
            p = new Parameter("06202", "Contribution to certain Pension Funds (23AAB)", "80CCC", "I", pfcD6a_80CCC, "N", "Y", null, "10;D_Amt1;V", "80CCC - Pension Funds (23AAB)"); p.CodeForIT = "235"; plist.Add(p);
            p = new Parameter("06203", "Contribution to Pension scheme of C-Govt.", "80CCD", "I", pfcD6a_80CCD, "N", "Y", null, "10;D_Amt1;V", "80CCD - Pension Scheme of C-Govt."); p.CodeForIT = "300"; plist.Add(p);
            // The 80D parent has ninth argument prm;D_Amt1;V and one child, 0620401, on D_Amt2.
            // The child's leading 6 differs from the 10 used on most amount rows.
            p = new Parameter("06204", "Medical Insurance Premia (MediClaim)", "80D", "HNI", pfcD6a_80D, "N", "Y", "Y", "prm;D_Amt1;V", "80D - MediClaim"); p.CodeForIT = "236"; plist.Add(p);
            p = new Parameter
                ("0620401", "SENIOR CITIZEN's share included in above Amount", null, null, null, null, null, null, "6;D_Amt2;V", null);
            p.mDgvcWidth = 477; plist.Add(p); 
            // The 80DD parent's child 0620501 is a Yes/No choice using 0|2|1 against |Yes|No on
            // field D_Amt2, so 2 goes with Yes.
            p = new Parameter("06205", "Medical Treatment of Handicapped dependents", "80DD", "HNI", pfcD6a_80DD, "N", "Y", "Y", "prm;D_Amt1;V", "80DD  - Treatment of Handicapped dependents"); p.CodeForIT = "237"; plist.Add(p);

            p = new Parameter
                ("0620501", "DISABILITY accounts to >= 80 %   ...  <Y>es / <N>o", null, null, null, null, null, null, "1;D_Amt2;F;0|2|1;|Yes|No", null);
            p.mDgvcWidth = 477; plist.Add(p);

            // The 80DDB parent mirrors 80D: one child on D_Amt2 with the same label and width 477
            // as 0620401.
            p = new Parameter("06206", "Deduction in respect of Medical Treatment", "80DDB", "HNI", pfcD6a_80DDB, "N", "Y", "Y", "prm;D_Amt1;V", null); p.CodeForIT = "240"; plist.Add(p);
            p = new Parameter
                ("0620601", "SENIOR CITIZEN's share included in above Amount", null, null, null, null, null, null, "6;D_Amt2;V", null);
            p.mDgvcWidth = 477; plist.Add(p); 
            // 80E stands alone with a plain amount spec and CodeForIT 239.
            p = new Parameter("06207", "Interest on Loan taken for Higher Education", "80E", "I", pfcD6a_80E, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "239"; plist.Add(p);
            // The three 80G rows share the section and the fourth argument but differ in the
            // ninth: dg;dt80g on the first, dg;dt80g2 on the other two. CodeForIT 242 is set only
            // on the first.
            p = new Parameter("06208", "Donations-50% with Qualifying Amount limit", "80G", "ACHNIBPLTGDEW", pfcD6a_80G1, "N", "N", "Y", "dg;dt80g", "80G  - Donation 50% with Qualifying Amount limit"); p.CodeForIT = "242"; plist.Add(p);
            p = new Parameter("06209", "Donations-50% without Qulfyg. Amount limit", "80G", "ACHNIBPLTGDEW", pfcD6a_80G2, "N", "N", "Y", "dg;dt80g2", "80G  - Donation 50% without Qulfyg. Amt."); plist.Add(p);
            p = new Parameter("06210", "Donations-100% to C-Gvt./ PM's Fund", "80G", "ACHNIBPLTGDEW", pfcD6a_80G3, "N", "N", "Y", "dg;dt80g2", "80G  - Donation 100% to C-Gvt./ PM's Fund"); plist.Add(p);
            // The 80GG parent has one child, 0621101, a month count whose ninth argument
            // 2;D_Amt2;N;V carries the extra N part.
            p = new Parameter("06211", "Deduction in respect of Rents paid", "80GG", "HNI", pfcD6a_80GG, "N", "Y", "Y", "prm;D_Amt1;V", "80GG  - Rents paid"); p.CodeForIT = "243"; plist.Add(p);

            p = new Parameter
                 ("0621101", "No. of Months", null, null, null, null, null, null, "2;D_Amt2;N;V", null);
            p.mDgvcWidth = 477; plist.Add(p);

            // The 80GGA, 80GGB and 80GGC rows are standalone amount rows with CodeForIT 248, 264
            // and 263.
            p = new Parameter("06212", "Deduction - Scientific Research of Rural Dev.", "80GGA", "ACHNIBPLTGDEW", pfcD6a_80GGA, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "248"; plist.Add(p);
            p = new Parameter("06213", "Contribution made by Co. to political party", "80GGB", null, pfcD6a_80GGB, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "264"; plist.Add(p);
            p = new Parameter("06214", "Contribution by any Person to political party", "80GGC", null, pfcD6a_80GGC, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "263"; plist.Add(p);
            // The 80IA and 80IB parents each have one child asking for a percentage, both on
            // D_Amt2 with a leading 6 and width 477.
            p = new Parameter("06215", "Profit/Gain - Indstrl.U/takings in some cases", "80IA", "ACHNIBPLTGDEW", pfcD6a_80IA, "N", "Y", "Y", "prm;D_Amt1;V", null); p.CodeForIT = "292"; plist.Add(p);

            p = new Parameter
                 ("0621501", "Enter (Rate) % age of Deduction", null, null, null, null, null, null, "6;D_Amt2;V", null);
            p.mDgvcWidth = 477; plist.Add(p);

            p = new Parameter("06216", "Gain-Indstrl.U/tkg not engaged in Infrastrucr.", "80IB", null, pfcD6a_80IB, "N", "Y", "Y", "prm;D_Amt1;V", null); p.CodeForIT = "295"; plist.Add(p);

            p = new Parameter
                 ("0621601", "Enter (Rate) % age of Deduction", null, null, null, null, null, null, "6;D_Amt2;V", null);
            p.mDgvcWidth = 477; plist.Add(p);

            // 80IC has eighth argument N and a plain amount spec, so no child follows it even
            // though it sits right after a parent.
            p = new Parameter("06217", "Undertakings/Enterprise in special category states", "80IC", null, pfcD6a_80IC, "N", "Y", "N", "10;D_Amt1;V", null); p.CodeForIT = "252"; plist.Add(p);
            p = new Parameter("06218", "Profit/Gain from Bio-degradabl.waste business", "80JJA", "ACHNIBPLTGDEW", pfcD6a_80JJA, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "256"; plist.Add(p);
            p = new Parameter("06219", "Deduction for Employing new Workmen", "80JJAA", "LT", pfcD6a_80JJAA, "N", "Y", null, "10;D_Amt1;V", null); p.CodeForIT = "257"; plist.Add(p);
            p = new Parameter("06220", "Income of offshore Banking Units", "80LA", null, pfcD6a_80LA, "N", "Y", "N", "10;D_Amt1;V", null); p.CodeForIT = "261"; plist.Add(p);
            // 80P assigns CodeForIT an explicit empty string, unlike the rows that never assign
            // it. Its seventh argument is N, unlike the other prm parents in this section.
            p = new Parameter("06221", "Income of Co-operative Societies", "80P", "C", pfcD6a_80P, "N", "N", "Y", "prm;D_Amt1;V", null); p.CodeForIT = ""; plist.Add(p);

            // The children of 80P use a leading 11 and widths 255 and 222, the same width pair
            // used by the 0303DCS02 children and by 0622401 and 0622402.
            p = new Parameter
                 ("0622101", "Enter Amount for Deductions U/s 80 P(2) - 100%", null, null, null, null, null, null, "11;D_Amt1;V", null);
            p.mDgvcWidth = 255; plist.Add(p);

            p = new Parameter
                ("0622102", "Enter Amount for Deductions U/s 80 P(2)(c)", null, null, null, null, null, null, "11;D_Amt2;V", null);
            p.mDgvcWidth = 222; plist.Add(p);

            // The royalty rows for 80QQB and 80RRB are single amount rows with descriptions and
            // CodeForIT values 275 and 282.
            p = new Parameter("06222", "Royalty Income of Authors", "80QQB", null, pfcD6a_80QQB, "N", "Y", null, "10;D_Amt1;V", "80QQB - Royalty Income of Authors"); p.CodeForIT = "275"; plist.Add(p);
            p = new Parameter("06223", "Income from Royalty on Patents", "80RRB", null, pfcD6a_80RRB, "N", "Y", null, "10;D_Amt1;V", "80RRB - Royalty on Patents"); p.CodeForIT = "282"; plist.Add(p);
            // The 80U parent has seventh argument N, like 80P, and two Yes/No children below.
            p = new Parameter("06224", "Income of Blind or Handicapped persons", "80U", "I", pfcD6a_80U, "N", "N", "Y", "prm;D_Amt1;V", null); p.CodeForIT = "283"; plist.Add(p);

            // Both children of 80U are Yes/No choices with 0|2|1 against |Yes|No. Their widths are
            // 255 and then 222.
            p = new Parameter
                 ("0622401", "Would like to Select this SECTION  .. <Y>es / <N>o", null, null, null, null, null, null, "1;D_Amt1;F;0|2|1;|Yes|No", null);
            p.mDgvcWidth = 255; plist.Add(p);

            p = new Parameter
                ("0622402", "DISABILITY accounts to >= 80\u00A0%     .. <Y>es / <N>o", null, null, null, null, null, null, "1;D_Amt2;F;0|2|1;|Yes|No", null);
            p.mDgvcWidth = 222; plist.Add(p);

            // The 88E row gets no CodeForIT. Its child 0622501 is the only child in this section
            // with its own N, Y, Y flags and tenth description, and it uses a leading 11.
            p = new Parameter("06225", "Security Transaction Tax paid  (Business)", "88E", null, pfcD6a_88E, "N", "Y", "Y", "prm;D_Amt1;V", "88E   - STT paid  (Business)");
            plist.Add(p);
            p = new Parameter
                 ("0622501", "Security Transaction Tax paid  (Speculation Income)", null, null, null, "N", "Y", "Y", "11;D_Amt2;V", "88E   - STT paid  (Speculation Income)");
            p.mDgvcWidth = 477; plist.Add(p);

            // The relief rows 06501 and 06601 carry N, N, N flags and descriptions but no ninth
            // argument. Their keys use the 065 and 066 prefixes rather than 062.
            p = new Parameter
                 ("06501", "Relief for Arrears u/s 89", "89", null, pfcD6a89, "N", "N", "N", null, "89(1) - Relief");
            plist.Add(p);

            p = new Parameter
                 ("06601", "Relief for Arrears u/s 90, 91", "90/91", null, pfcD6a90, "N", "N", "N", null, "90/91 - Relief");
            plist.Add(p);

            #endregion Sch.D6A

            #region Sch.TPI (07)

            // Income-head rows 07101 to 07111 pass Prm-prefixed members as the fifth argument,
            // with N and Y flags and null eighth to tenth arguments. The keys run without gaps.
            p = new Parameter
                  ("07101", "Self Occupied Property", null, null, PrmMinorSop, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07102", "Other House Property", null, null, PrmMinorOhp, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07103", "Business Income", null, null, PrmMinorBp, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07104", "Share Profit of Firms", null, null, PrmMinorSpf, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                  ("07105", "Speculation Income", null, null, PrmMinorSpec, "N", "Y", null, null, null);
            plist.Add(p);
            // The short-term rows separate '111A' from 'Others', and the long-term rows below
            // separate 10% from 20%. Each case is its own row with its own member.
            p = new Parameter
                 ("07106", "Short Term C-Gains (111A)", null, null, PrmMinorSt10, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07107", "Short Term C-Gains (Others)", null, null, PrmMinorSt20, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07108", "Long Term C-Gains  (10%)", null, null, PrmMinorLt10, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07109", "Long Term C-Gains  (20%)", null, null, PrmMinorLt20, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("07110", "Income From Other Sources", null, null, PrmMinorIfos, "N", "Y", null, null, null);
            plist.Add(p);
            // This is the last head row. Its label excludes 80C, and its member is PrmMinorD6a.
            p = new Parameter
                  ("07111", "Chapter VI-A Deductions except 80C", null, null, PrmMinorD6a, "N", "Y", null, null, null);
            plist.Add(p);

            #endregion Sch.TPI

            #endregion Statement of Income

            #region Exempt Income Schedule (07)

            // Exempt-income rows reuse the 07 prefix with 072 keys. The third argument gives the
            // clause, for example '10(11)', and each row passes dg;dt2, a description and true.
            p = new Parameter
                ("07201", "Income from PPF Interest", "10(11)", null, pfcXmptIPpfInt, "N", "N", "Y", "dg;dt2", "Xmpt Income - PPF Interest - 10(11)", true); plist.Add(p);
            p = new Parameter
                ("07202", "Dividend from Indian Company", "10(34)", null, pfcXmptIDivIncm, "N", "N", "Y", "dg;dt2", "Xmpt Income - Dividend from Indian Co.", true); plist.Add(p);
            p = new Parameter
                ("07203", "Income of units from UTI", "10(35)", null, pfcXmptIUtiIncm, "N", "N", "Y", "dg;dt2", "Xmpt Income - Units from UTI - 10(35)", true); plist.Add(p);
            p = new Parameter
                ("07204", "Income from Mutual Funds", "10(35)", null, pfcXmptMtlFund, "N", "N", "Y", "dg;dt2", "Xmpt Income - Mutual Funds - 10(35)", true); plist.Add(p);
            p = new Parameter
                ("07205", "Other Interest", "10", null, pfcXmptIOthrInt, "N", "N", "Y", "dg;dt2", "Xmpt Income - Others Interest u/s 10", true); plist.Add(p);
            // The key jumps from 07205 to 07220 for Others. This row has no third argument, unlike
            // the five rows above.
            p = new Parameter
                ("07220", "Others", null, null, pfcXmptIOthers, "N", "N", "Y", "dg;dt2", "Xmpt Income - Others", true); plist.Add(p);

            #endregion Exempt Income Schedule

            #region Income under the head "Income from Property held for Charitable or Religious purposes"

            // Charitable-property rows use six-digit 0731 keys, which differ as whole strings from
            // the five-digit 07101-style keys. Their flags are N and Y, with null eighth to tenth
            // arguments.
            p = new Parameter
                 ("073101", "Amt.set apart for future, not exceeding 15%", null, null, pfcX11_15pc, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073102", "Amount spend for Charitable Trusts", null, null, pfcX11AmtSpent, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073103", "Amt.deemed to be spent in earlier Years", null, null, pfcX11AmtDmdSpent, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073104", "Amt.deemed to have been applied U/s 11(1)", null, null, pfcX11_1, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073105", "Amt.accumultd.for specific purpose U/s 11(2)", null, null, pfcX11_Spcfc11_2, "N", "Y", null, null, null);
            plist.Add(p);
            // Key 073106 is absent; 073105 is followed directly by 073107.
            p = new Parameter
                ("073107", "Amt.deemed to have been applied U/s 11(1)(a)", null, null, pfcX11_1a, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073108", "Amt.eligible for exemption u/s 11(1)(c)", null, null, pfcX11_1c, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073109", "Amt.eligible for exemption u/s 11(1)(d)", null, null, pfcX11_1d, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("073110", "Amt.applied to Charitable purposes in India", null, null, pfcX11_ChrRlgs, "N", "Y", null, null, null);
            plist.Add(p);
            // 073111 is the last fixed row of the 0731 group before the Others row at 073129.
            p = new Parameter
                 ("073111", "Amt.claimed/exempt u/s 13A", null, null, pfcX11_13a, "N", "Y", null, null, null);
            plist.Add(p);
            // This Others row for the 0731 block uses dg;dt2 with N, N, Y.
            p = new Parameter
                ("073129", "Others", null, null, pfcX11Others, "N", "N", "Y", "dg;dt2", null);
            plist.Add(p);

            // The additions group, 074101 to 074104 plus 074129, follows the same shape as the
            // 0731 group.
            p = new Parameter
               ("074101", "Income chargeable u/s 11(1B)", null, null, pfcX11Add_11_1B, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("074102", "Income chargeable u/s 11(3)", null, null, pfcX11Add_11_3, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("074103", "Income chargeable u/provisions of section 13", null, null, pfcX11Add_13, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("074104", "Income chargeable u/s 12(2)", null, null, pfcX11Add_12_2, "N", "Y", null, null, null);
            plist.Add(p);
            p = new Parameter
                ("074129", "Others", null, null, pfcX11Add_Othrs, "N", "N", "Y", "dg;dt2", null);
            plist.Add(p);

            #endregion Exempt Income "PT00"

            #region Agriculture Income
            // The agriculture and AOP rows use keys 07401 and 07402 with N, N, N flags and no
            // ninth argument; only the first has a description.
            p = new Parameter
                ("07401", "Agriculture Income", null, null, pfcAgriIncm, "N", "N", "N", null, "Agriculture Income");
            plist.Add(p);
            p = new Parameter
                ("07402", "Aop Income", null, null, pfcAopIncm, "N", "N", "N", null, null);
            plist.Add(p);
            #endregion
            
            #region Sch.TDS (08)
            // TDS rows pass literal fifth arguments starting '081_051' or '081_052'. Only this
            // first row has a third argument, 'TDS'.
            p = new Parameter
                ("08101", "Interest on Debenture", "TDS", null, "081_051DebInt", null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                ("08102", "Interest on Securities", null, null, "081_051SecInt", null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                ("08103", "Interest on Loan", null, null, "081_051LoanInt", null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                ("08104", "Interest on FD with Companies", null, null, "081_051FDInt", null, null, null, null, null);
            plist.Add(p);
            // Bank interest switches the literal's middle digits from 051 to 052 for this row and
            // the next.
            p = new Parameter
                ("08105", "Bank Interest", null, null, "081_052BnkInt", null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                ("08106", "Interest on Infrastructure Bonds", null, null, "081_052InfraB", null, null, null, null, null);
            plist.Add(p);
            // TDS summary rows 08118 to 08121 pass pfcTx members and leave every argument after
            // the fifth null.
            p = new Parameter
                 ("08118", "TDS on Salary", null, null, pfcTxTdsSal, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("08119", "TDS on Business & Profession", null, null, pfcTxTdsBp, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("08120", "TDS on House Property", null, null, pfcTxTdsHpO, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("08121", "TDS Others", null, null, pfcTxTdsOthers, null, null, null, null, null);
            plist.Add(p);
            // The advance tax, self-assessment and interest rows use keys 08201, 08301 and 08401.
            // Only 08201 carries a tenth description.
            p = new Parameter
                 ("08201", "Advance Tax Items", null, null, pfcTxAdvCur, null, null, null, null, "Advance Tax Paid");
            plist.Add(p);
            p = new Parameter
                 ("08301", "Self Assessment Challan", null, null, pfcTxSa, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("08401", "Section 234 (A & B)", null, null, pfcTxS234_AB, null, null, null, null, null);
            plist.Add(p);

            // The 'Prepared By' and TCS rows sit in the TDS region with keys 08501 and 08601 and
            // the same null trailing arguments.
            p = new Parameter
                 ("08501", "Prepared By", null, null, pfcPrprdBy, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("08601", "TCS", null, null, pfcTxTcs, null, null, null, null, null);
            plist.Add(p);

            #endregion Sch.TDS

            #region Challan List

            // Challan rows 09Chln01 to 09Chln10 skip 07 and 09. The last one passes
            // PrmSTxChllnCurr rather than a pfcChlln member.
            p = new Parameter
                 ("09Chln01", "Advance Tax Challan   (Next Year)", null, null, pfcChllnAdvNext, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln02", "Tds Challan    (Current Year)", null, null, pfcChllnTdsCurr, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln03", "Tds Challan    (Next Year)", null, null, pfcChllnTdsNext, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln04", "Fringe Benefit Tax (Curr. Year)", null, null, pfcChllnFbtCurr, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln05", "Fringe Benefit Tax (Next Year)", null, null, pfcChllnFbtNext, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln06", "Fringe Benefit Tax (SA)", null, null, pfcChllnFbtSa, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln08", "Security Transaction Tax Challan", null, null, pfcChllnSttCurr, null, null, null, null, null);
            plist.Add(p);
            p = new Parameter
                 ("09Chln10", "Service Tax Challan", null, null, PrmSTxChllnCurr, null, null, null, null, null);
            plist.Add(p);
            #endregion Challan List

            #region Advance Tax Schedule
            // Advance-tax rows ATC01 to ATC08 pass N in the sixth position and null after it.
            // ATC09 adds N in the seventh.
            p = new Parameter
                ("ATC01", "Salary Income", null, null, PrmAdvTxCalSal, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC02", "House Property", null, null, PrmAdvTxCalHp, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC03", "Business & Profession", null, null, PrmAdvTxCalBp, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC04", "ST-Capital Gains (Normal)", null, null, PrmAdvTxCalStN, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC05", "ST-Capital Gains (u/s 111A)", null, null, PrmAdvTxCalSt10, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC06", "LT-Capital Gains @ 10%", null, null, PrmAdvTxCalLt10, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC07", "LT-Capital Gains @ 20%", null, null, PrmAdvTxCalLt20, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC08", "Income from Other Sources", null, null, PrmAdvTxCalOs, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC09", "ESTIMATED INCOME", null, null, PrmAdvTxCalEstIncm, "N", "N", null, null, null); plist.Add(p);
            // ATC10 to ATC19 form a run labelled 'DUC VIA-1' to 'DUC VIA-10' with Y, Y flags. Only
            // ATC10 uses a member, PrmAdvTxCal6a. ATC11 onward use the literals ATC_6A2 to
            // ATC_6A10, so the label number and the literal suffix match from 2 to 10.
            p = new Parameter
                ("ATC10", "DUC VIA-1", null, null, PrmAdvTxCal6a, "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC11", "DUC VIA-2", null, null, "ATC_6A2", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC12", "DUC VIA-3", null, null, "ATC_6A3", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC13", "DUC VIA-4", null, null, "ATC_6A4", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC14", "DUC VIA-5", null, null, "ATC_6A5", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC15", "DUC VIA-6", null, null, "ATC_6A6", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC16", "DUC VIA-7", null, null, "ATC_6A7", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC17", "DUC VIA-8", null, null, "ATC_6A8", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC18", "DUC VIA-9", null, null, "ATC_6A9", "Y", "Y", null, null, null); plist.Add(p);
            p = new Parameter
                ("ATC19", "DUC VIA-10", null, null, "ATC_6A10", "Y", "Y", null, null, null); plist.Add(p);
            // ATC20 returns to N, Y flags, with member PrmAdvTxCalTds.
            p = new Parameter
                ("ATC20", "Tds / Tcs", null, null, PrmAdvTxCalTds, "N", "Y", null, null, null); plist.Add(p);
            #endregion

            #region Final Version (FV)
            // Final-version keys start with FV_ and embed a number plus a name. The labels are
            // marked 'Anx' or 'Fnl', and the fifth argument is a literal such as FnlOrg_Sal or
            // FnlCal_Sal. Every argument after the fifth is null.
            p = new Parameter
                ("FV_101FnlOrg_Sal", "Salary (Anx)", null, null, "FnlOrg_Sal", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_102FnlCal_Sal", "Salary (Fnl)", null, null, "FnlCal_Sal", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_201FnlOrg_HPS", "O H P (Anx)", null, null, "FnlOrg_HPO", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_202FnlOrg_HPO", "S O P (Anx)", null, null, "FnlOrg_HPS", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_203FnlCal_HP", "H P (Fnl)", null, null, "FnlCal_HP", null, null, null, null, null); plist.Add(p);
            // The business-income pair follows the salary pattern: FnlOrg_BP on the Anx row and
            // FnlCal_BP on the Fnl row.
            p = new Parameter
                 ("FV_301FnlOrg_BP", "B & P (Anx)", null, null, "FnlOrg_BP", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_302FnlCal_BP", "B & P (Fnl)", null, null, "FnlCal_BP", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_303FnlOrg_BpSPF", "Shr.Profit (Anx)", null, null, "FnlOrg_BpSPF", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_304FnlOrg_BpURF", "URF Profit (Anx)", null, null, "FnlOrg_BpURF", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_401FnlOrg_ST", "ST-Gain (Anx)", null, null, "FnlOrg_ST", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_402FnlCal_ST", "ST-Gain (Fnl)", null, null, "FnlCal_ST", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_403FnlCal_DmdIncm", "Dmd.Incm. (Anx)", null, null, "FnlOrg_STDeemI", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_404FnlOrg_LT", "LT-Gain (Anx)", null, null, "FnlOrg_LT", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_405FnlCal_LT", "LT-Gain (Fnl)", null, null, "FnlCal_LT", null, null, null, null, null); plist.Add(p);
            // This combined capital-gain row has no Anx counterpart in this block.
            p = new Parameter
                 ("FV_406FnlCal_CG", "C Gain (Fnl)", null, null, "FnlCal_CG", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_501FnlOrg_OS", "I F O S (Anx)", null, null, "FnlOrg_OS", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_502FnlCal_Ifos", "I F O S (Fnl)", null, null, "FnlCal_Ifos", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_503FnlOrg_XCT_11", "Xmpt.Incm. U/s.11", null, null, "FnlOrg_XCT_11", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_504FnlOrg_XmptInc", "Exempt Incm.", null, null, "FnlOrg_XmptIncm", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_601FnlOrg_D6A", "Ded. VI-A (Anx)", null, null, "FnlOrg_D6A", null, null, null, null, null); plist.Add(p);
            // The gross-total-income row takes SI_TotIncm288A. The SI_ prefix is also used by the
            // surcharge, cess, interest and tax rows from FV_901 on.
            p = new Parameter
                 ("FV_602Fnl_Gti", "Gti (u/s 288A)", null, null, "SI_TotIncm288A", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_604FnlOrg_D88", "Rebate 88 (Anx)", null, null, "FnlOrg_D88", null, null, null, null, null); plist.Add(p);
            // The label and the fifth argument are the same text, FnlOrg_R89.
            p = new Parameter
                 ("FV_606FnlOrg_R89", "FnlOrg_R89", null, null, "FnlOrg_R89", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_701FnlOrg_AgrI", "Agri.Income", null, null, "FnlOrg_AgrI", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_702FnlOrg_Tds", "T.D.S.", null, null, "FnlOrg_Tds", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_703FnlOrg_Adv", "Advance Tax", null, null, "FnlOrg_Adv", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_901SI_SurCharge", "Surcharge", null, null, "SI_SurCharge", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_902SI_EducCss", "Eductn.Cess", null, null, "SI_EduCss", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_907SI_Int234", "Int.u/s234", null, null, "SI_234Tot", null, null, null, null, null); plist.Add(p);
            // This row uses fifth argument SI_FnlTax_P_R; its label is 'Tax Pay/Rfnd'.
            p = new Parameter
                ("FV_910SI_Tax_PR", "Tax Pay/Rfnd", null, null, "SI_FnlTax_P_R", null, null, null, null, null); plist.Add(p);
            // Loss-claimed rows FV_UL_Clmd_* have keys with no number, and their fifth arguments
            // drop the FV_ prefix.
            p = new Parameter
                 ("FV_UL_Clmd_BP", "Prv.Loss Clmd.BP", null, null, "UL_Clmd_BP", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_UL_Clmd_Dpr", "Prv.Loss Clmd.Dpr", null, null, "UL_Clmd_Dpr", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_UL_Clmd_HP", "Prv.Loss Clmd.HP", null, null, "UL_Clmd_HP", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_UL_Clmd_LT", "Prv.Loss Clmd.LT", null, null, "UL_Clmd_LT", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_UL_Clmd_OS", "Prv.Loss Clmd.OS", null, null, "UL_Clmd_OS", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FV_UL_Clmd_SpecI", "Prv.Loss Clmd.Spec", null, null, "UL_Clmd_SpecI", null, null, null, null, null); plist.Add(p);
            p = new Parameter
                 ("FV_UL_Clmd_ST", "Prv.Loss Clmd.ST", null, null, "UL_Clmd_ST", null, null, null, null, null); plist.Add(p);
            #endregion Final Version (FV)

            #region REF
            // Reference rows pass a null fifth argument and N, Y flags, and their ninth argument
            // names a reference item with the R_ prefix. Key REF02 has no row.
            p = new Parameter("REF01", "RATES OF INCOME-TAX", null, null, null, "N", "Y", null, "R_ITRates", null); plist.Add(p);
            p = new Parameter("REF03", "INTEREST ON NSC-VIII ISSUE", null, null, null, "N", "Y", null, "R_NscInt", null); plist.Add(p);
            p = new Parameter("REF04", "NOTIFICATION ON COST INFLATION INDEX", null, null, null, "N", "Y", null, "R_IndxCofI", null); plist.Add(p);
            p = new Parameter("REF05", "VALUATION OF GOLD AND SILVER", null, null, null, "N", "Y", null, "R_GoldSilv", null); plist.Add(p);
            #endregion REF

            #region Masters

            #region Service Tax (STxCd)
            // Service-tax code rows put eight-digit strings in the third and ninth arguments;
            // leading zeros survive because the values are text. The fifth argument is the
            // three-digit code shown at the start of the label. The blank entry instead passes the
            // member PrmSTxBlankPFixCd and has no ninth argument.
            p = new Parameter("STxCd000", "Blank", "00440000", null, PrmSTxBlankPFixCd, null, null, null, null, null); plist.Add(p);
            // For the numbered rows, the key suffix plus 100 gives the fifth argument: STxCd001
            // gives '101' and STxCd019 gives '119'. Keys STxCd018 and STxCd021 have no row.
            p = new Parameter("STxCd001", "101 - Telephone Services", "00440003", null, "101", null, null, null, "00440119", null); plist.Add(p);
            p = new Parameter("STxCd002", "102 - General Insurance Business Services", "00440005", null, "102", null, null, null, "00440006", null); plist.Add(p);
            p = new Parameter("STxCd003", "103 - Stock Broking Services", "00440008", null, "103", null, null, null, "00440009", null); plist.Add(p);
            p = new Parameter("STxCd004", "104 - Advertising Agency Services", "00440013", null, "104", null, null, null, "00440016", null); plist.Add(p);
            p = new Parameter("STxCd005", "105 - Courier Services", "00440014", null, "105", null, null, null, "00440018", null); plist.Add(p);
            p = new Parameter("STxCd006", "106 - Pager Services", "00440015", null, "106", null, null, null, "00440020", null); plist.Add(p);
            p = new Parameter("STxCd007", "107 - Custom House Agents Service", "00440026", null, "107", null, null, null, "00440027", null); plist.Add(p);
            p = new Parameter("STxCd008", "108 - Steamer Agents Service", "00440029", null, "108", null, null, null, "00440030", null); plist.Add(p);
            p = new Parameter("STxCd009", "109 - Air Travel Agents Service", "00440032", null, "109", null, null, null, "00440033", null); plist.Add(p);
            p = new Parameter("STxCd010", "110 - Mandap Keepers Service", "00440035", null, "110", null, null, null, "00440036", null); plist.Add(p);
            p = new Parameter("STxCd011", "111 - Clearing & Forwarding Agents", "00440045", null, "111", null, null, null, "00440046", null); plist.Add(p);
            p = new Parameter("STxCd012", "112 - Rent-a-Cab Operators Service", "00440048", null, "112", null, null, null, "00440049", null); plist.Add(p);
            p = new Parameter("STxCd013", "113 - Outdoor Catering Services", "00440051", null, "113", null, null, null, "00440052", null); plist.Add(p);
            p = new Parameter("STxCd014", "114 - Pandal or Shamiana Services", "00440054", null, "114", null, null, null, "00440055", null); plist.Add(p);
            p = new Parameter("STxCd015", "115 - Consulting Engineer Services", "00440057", null, "115", null, null, null, "00440058", null); plist.Add(p);
            p = new Parameter("STxCd016", "116 - Man Power Recruitment/Supply", "00440060", null, "116", null, null, null, "00440061", null); plist.Add(p);
            p = new Parameter("STxCd017", "117 - Tour Operator Services", "00440063", null, "117", null, null, null, "00440064", null); plist.Add(p);
            // The code jumps from 117 to 119, in step with the missing STxCd018 key.
            p = new Parameter("STxCd019", "119 - Architect Services", "00440072", null, "119", null, null, null, "00440073", null); plist.Add(p);
            p = new Parameter("STxCd020", "120 - Interior Decorators Services", "00440076", null, "120", null, null, null, "00440077", null); plist.Add(p);
            p = new Parameter("STxCd022", "122 - Under Writer Services", "00440084", null, "122", null, null, null, "00440085", null); plist.Add(p);
            p = new Parameter("STxCd023", "123 - Credit Rating Agency Services", "00440088", null, "123", null, null, null, "00440089", null); plist.Add(p);
            p = new Parameter("STxCd024", "124 - Chartered Accountants", "00440092", null, "124", null, null, null, "00440093", null); plist.Add(p);
            p = new Parameter("STxCd025", "125 - Cost Accountants (Practising) Service", "00440096", null, "125", null, null, null, "00440097", null); plist.Add(p);
            p = new Parameter("STxCd026", "126 - Company Secretary (Practising) Services", "00440100", null, "126", null, null, null, "00440101", null); plist.Add(p);
            p = new Parameter("STxCd027", "127 - Real Estate Agents", "00440104", null, "127", null, null, null, "00440105", null); plist.Add(p);
            p = new Parameter("STxCd028", "128 - Security Agency Services", "00440108", null, "128", null, null, null, "00440109", null); plist.Add(p);
            p = new Parameter("STxCd029", "129 - Market Research Services", "00440112", null, "129", null, null, null, "00440113", null); plist.Add(p);
            p = new Parameter("STxCd030", "130 - Management Consultants", "00440116", null, "130", null, null, null, "00440117", null); plist.Add(p);
            p = new Parameter("STxCd031", "131 - Scientfic & Technical Consultancy Service", "00440125", null, "131", null, null, null, "00440126", null); plist.Add(p);
            p = new Parameter("STxCd032", "132 - Photography Services", "00440129", null, "132", null, null, null, "00440130", null); plist.Add(p);
            p = new Parameter("STxCd033", "133 - Convention Services", "00440133", null, "133", null, null, null, "00440134", null); plist.Add(p);
            p = new Parameter("STxCd034", "134 - Leased Circuits Service", "00440137", null, "134", null, null, null, "00440138", null); plist.Add(p);
            p = new Parameter("STxCd035", "135 - Telegraph Service", "00440141", null, "135", null, null, null, "00440142", null); plist.Add(p);
            p = new Parameter("STxCd036", "136 - Telex Services", "00440145", null, "136", null, null, null, "00440146", null); plist.Add(p);
            p = new Parameter("STxCd037", "137 - Facsimile Services (FAX)", "00440149", null, "137", null, null, null, "00440150", null); plist.Add(p);
            p = new Parameter("STxCd038", "138 - On-line Information and Data", "00440153", null, "138", null, null, null, "00440154", null); plist.Add(p);
            p = new Parameter("STxCd039", "139 - Video Tape Production Service", "00440157", null, "139", null, null, null, "00440158", null); plist.Add(p);
            p = new Parameter("STxCd040", "140 - Sound recording Service", "00440161", null, "140", null, null, null, "00440162", null); plist.Add(p);
            p = new Parameter("STxCd041", "141 - Broadcasting (Radio & Television) Services", "00440165", null, "141", null, null, null, "00440166", null); plist.Add(p);
            p = new Parameter("STxCd042", "142 - Insurance Auxiliary Services", "00440169", null, "142", null, null, null, "00440170", null); plist.Add(p);
            p = new Parameter("STxCd043", "143 - Banking and other Financial Services", "00440173", null, "143", null, null, null, "00440174", null); plist.Add(p);
            p = new Parameter("STxCd044", "144 - Port Services by major Ports", "00440177", null, "144", null, null, null, "00440178", null); plist.Add(p);
            p = new Parameter("STxCd045", "145 - Servicing/Repair Motor vehicles", "00440181", null, "145", null, null, null, "00440182", null); plist.Add(p);
            p = new Parameter("STxCd046", "146 - Life Insurance Services", "00440185", null, "146", null, null, null, "00440186", null); plist.Add(p);
            p = new Parameter("STxCd047", "147 - Cargo Handling Services", "00440189", null, "147", null, null, null, "00440190", null); plist.Add(p);
            p = new Parameter("STxCd048", "148 - Storage and Warehouse Service", "00440193", null, "148", null, null, null, "00440194", null); plist.Add(p);
            p = new Parameter("STxCd049", "149 - Event Management Service", "00440197", null, "149", null, null, null, "00440198", null); plist.Add(p);
            p = new Parameter("STxCd050", "150 - Rail Travel Agent", "00440201", null, "150", null, null, null, "00440202", null); plist.Add(p);
            p = new Parameter("STxCd051", "151 - Health Club and Fitness Center Services", "00440205", null, "151", null, null, null, "00440206", null); plist.Add(p);
            p = new Parameter("STxCd052", "152 - Beauty Treatment Services", "00440209", null, "152", null, null, null, "00440210", null); plist.Add(p);
            p = new Parameter("STxCd053", "153 - Fashion Designer Services", "00440213", null, "153", null, null, null, "00440214", null); plist.Add(p);
            p = new Parameter("STxCd054", "154 - Cable Operators Services", "00440217", null, "154", null, null, null, "00440218", null); plist.Add(p);
            p = new Parameter("STxCd055", "155 - Dry Cleaning Services", "00440221", null, "155", null, null, null, "00440222", null); plist.Add(p);
            p = new Parameter("STxCd056", "156 - Business Auxiliary Services", "00440225", null, "156", null, null, null, "00440226", null); plist.Add(p);
            p = new Parameter("STxCd057", "157 - Commercial Training or Coaching", "00440229", null, "157", null, null, null, "00440230", null); plist.Add(p);
            p = new Parameter("STxCd058", "158 - Erection, Commissioning and Installation", "00440233", null, "158", null, null, null, "00440234", null); plist.Add(p);
            p = new Parameter("STxCd059", "159 - Franchise Services", "00440237", null, "159", null, null, null, "00440238", null); plist.Add(p);
            p = new Parameter("STxCd060", "160 - Internet Cafe Services", "00440241", null, "160", null, null, null, "00440242", null); plist.Add(p);
            p = new Parameter("STxCd061", "161 - Maintenance or Repair Service", "00440245", null, "161", null, null, null, "00440246", null); plist.Add(p);
            p = new Parameter("STxCd062", "162 - Test, Inspection, Certification", "00440249", null, "162", null, null, null, "00440250", null); plist.Add(p);
            p = new Parameter("STxCd063", "163 - Business Exhibition Services", "00440254", null, "163", null, null, null, "00440255", null); plist.Add(p);
            p = new Parameter("STxCd064", "164 - Airport Services", "00440258", null, "164", null, null, null, "00440259", null); plist.Add(p);
            p = new Parameter("STxCd065", "165 - Transport of Goods by Road", "00440262", null, "165", null, null, null, "00440263", null); plist.Add(p);
            p = new Parameter("STxCd066", "166 - Transport of Goods by Air", "00440266", null, "166", null, null, null, "00440267", null); plist.Add(p);
            p = new Parameter("STxCd067", "167 - Survey and Exploration of Mineral Sevice", "00440270", null, "167", null, null, null, "00440271", null); plist.Add(p);
            p = new Parameter("STxCd068", "168 - Opinion poll Services", "00440274", null, "168", null, null, null, "00440275", null); plist.Add(p);
            p = new Parameter("STxCd069", "169 - Intellectual property services other than copyright", "00440278", null, "169", null, null, null, "00440279", null); plist.Add(p);
            p = new Parameter("STxCd070", "170 - Forward contract Service", "00440282", null, "170", null, null, null, "00440283", null); plist.Add(p);
            p = new Parameter("STxCd071", "171 - TV / Radio programme production", "00440286", null, "171", null, null, null, "00440287", null); plist.Add(p);
            // This is the longest label in the code list. It is passed unshortened.
            p = new Parameter("STxCd072", "172 - Construction of Commercial or Industrial buildings and Civil structure Services", "00440290", null, "172", null, null, null, "00440291", null); plist.Add(p);
            p = new Parameter("STxCd073", "173 - Travel agents (other than air / rail travel agents)", "00440294", null, "173", null, null, null, "00440295", null); plist.Add(p);
            p = new Parameter("STxCd074", "174 - Transport of goods by pipeline", "00440302", null, "174", null, null, null, "00440303", null); plist.Add(p);
            p = new Parameter("STxCd075", "175 - Site preparation and clearance", "00440306", null, "175", null, null, null, "00440307", null); plist.Add(p);
            p = new Parameter("STxCd076", "176 - Dredging services", "00440310", null, "176", null, null, null, "00440311", null); plist.Add(p);
            p = new Parameter("STxCd077", "177 - Survey and map making Services", "00440314", null, "177", null, null, null, "00440315", null); plist.Add(p);
            p = new Parameter("STxCd078", "178 - Cleaning services", "004403218", null, "178", null, null, null, "00440319", null); plist.Add(p);
            p = new Parameter("STxCd079", "179 - Clubs Membership Services", "00440322", null, "179", null, null, null, "00440323", null); plist.Add(p);
            p = new Parameter("STxCd080", "180 - Packaging services", "00440326", null, "180", null, null, null, "00440327", null); plist.Add(p);
            p = new Parameter("STxCd081", "181 - Mailing list compilation and mailing services", "00440330", null, "181", null, null, null, "00440331", null); plist.Add(p);
            p = new Parameter("STxCd082", "182 - Construction of (Residential) complex services", "00440334", null, "182", null, null, null, "00440335", null); plist.Add(p);
            // The last code row differs from the rest: its key is STxCd106, its label has no
            // leading number and its fifth argument is 'zzzz'.
            p = new Parameter("STxCd106", "Renting of immovable property", "00440406", null, "zzzz", null, null, null, "00440407", null); plist.Add(p);


            // Service-tax return rows STxR01nn to STxR06nn pass a key, a label and a fifth
            // argument, which is a literal except on STxR0401 and STxR0405. Only STxR0101 adds an
            // eleventh integer, 10.
            p = new Parameter("STxR0101", "Amount received towards taxable service(s) provided", null, null, "PyMnRcvdTxbl", null, null, null, null, null, 10); plist.Add(p);
            p = new Parameter("STxR0102", "Amount received in advance towards taxable service(s) to be provided", null, null, "PyMnRcvdAdv", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0103", "Amount Billed Gross", null, null, "PyMnByldGross", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0104", "Amount Billed for exempted Services other than Export", null, null, "PyMnByldXmpt", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0105", "Amount Billed for Exported Sevices, without payment of Tax", null, null, "PyMnByldExport", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0106", "Amount Billed for Services on which tax is to be paid", null, null, "PyMnByldSrvc", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0107", "Abatement claimed - Value", null, null, "PyMnAbtmnt", null, null, null, null, null); plist.Add(p);
            // The two notification-number rows and the order-number row below use the same call
            // shape as the amount rows.
            p = new Parameter("STxR0108", "Notification number of Abatement", null, null, "PyMnNotyNoAb", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0109", "Notification number of Exemption", null, null, "PyMnNotyNoXmpt", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0110", "Provisional Assessment Order No.", null, null, "PyMnAoNoProv", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0111", "Service Tax payable", null, null, "PyMnStxPybl", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0112", "Education Cess payable", null, null, "PyMnEdCssPybl", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0113", "Service Tax paid in Cash", null, null, "PyMnStxCash", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0114", "Challan Number", null, null, "PyMnChllnNo", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0115", "Challan Date", null, null, "PyMnChllnDt", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0116", "Service Tax paid through Cenvat Credit", null, null, "PyMnPdCnvtCr", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0117", "Education cess paid in Cash", null, null, "PyMnECssCash", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0118", "Education cess paid through Education cess Credit", null, null, "PyMnECssCr", null, null, null, null, null); plist.Add(p);

            // The other-payments group uses fifth arguments starting 'PyOthr', while the first
            // group uses 'PyMn'.
            p = new Parameter("STxR0201", "Arrear of Service Tax", null, null, "PyOthrArrearSTx", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0202", "Education Cess", null, null, "PyOthrEdCess", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0203", "Interest", null, null, "PyOthrInterest", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0204", "Penalty", null, null, "PyOthrPenlty", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0205", "Miscellaneous", null, null, "PyOthrMisc", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0206", "Excess Amount paid & adjusted subsequently**", null, null, "PyOthrExcess", null, null, null, null, null); plist.Add(p);

            // Credit groups 03 to 06 each open with 'Opening Balance' and close with 'Closing
            // Balance', so these labels appear four times; keys and fifth arguments keep them
            // apart.
            p = new Parameter("STxR0301", "Opening Balance", null, null, "CrCnvtOpng", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0302", "Cr. Taken on Inputs", null, null, "CrCnvtInput", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0303", "Cr.T on Capital Goods", null, null, "CrCnvtCapital", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0304", "Cr.T on Input Services rcvd. directly", null, null, "CrCnvtRcvdInSrvc", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0305", "Cr.Rcvd.from Input Service Distributor", null, null, "CrCnvtRcvdInDstrbtr", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0306", "Total Credit availed", null, null, "CrCnvtTotal", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0307", "Credit utilized towards payment of Service Tax", null, null, "CrCnvtPymnt", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0308", "Closing Balance", null, null, "CrCnvtClsgBal", null, null, null, null, null); plist.Add(p);

            // In this group the opening and closing rows pass the members pfcST_CrEcssOpng and
            // pfcST_CrEcssClsgBal, while the middle rows pass literals.
            p = new Parameter("STxR0401", "Opening Balance", null, null, pfcST_CrEcssOpng, null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0402", "Credit of Education Cess availed on Goods", null, null, "CrEcssGoods", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0403", "Credit of Education Cess availed on Services", null, null, "CrEcssSrvcs", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0404", "Credit of Education Cess utilized for Payment of Service Tax", null, null, "CrEcssPymnt", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0405", "Closing Balance", null, null, pfcST_CrEcssClsgBal, null, null, null, null, null); plist.Add(p);

            // The ISD group's literals start with 'Isd'; the education-cess group below uses
            // 'Ecss'.
            p = new Parameter("STxR0501", "Opening Balance", null, null, "IsdOpng", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0502", "Credit of Service Tax received", null, null, "IsdCrStRcvd", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0503", "Credit of Service Tax distributed", null, null, "IsdCrStDstrbtd", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0504", "Credit of Service Tax not eligible to be distributed*", null, null, "IsdCrStNotElgbl", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0505", "Closing Balance", null, null, "IsdCrClsgBal", null, null, null, null, null); plist.Add(p);

            p = new Parameter("STxR0601", "Opening Balance", null, null, "EcssRcvdOpng", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0602", "Credit of Education Cess received", null, null, "EcssRcvd", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0603", "Credit of Education Cess distributed", null, null, "EcssDstrbtd", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0604", "Credit of Education Cess not eligible to be distributed*", null, null, "EcssNotElgbl", null, null, null, null, null); plist.Add(p);
            p = new Parameter("STxR0605", "Closing Balance", null, null, "EcssClsgBal", null, null, null, null, null); plist.Add(p);

            #endregion Service Tax

            #region Tax Deducted at Source (TdsCd)
            // TDS section rows put a three-character code in the fourth argument and null in the
            // third and from the fifth on. Most codes are the last three characters of the section
            // in the label, for example '94C' for 194C and '4BB' for 194BB. The two 192 rows use
            // '92A' and '92B', and the 206C rows use '6CA' to '6CE'.
            p = new Parameter("TdsCd001", "192   - Payment to Govt.Employees Other than Union Govt. Employees", null, "92A", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd002", "192   - Payment of Employees Other than Govt. Employees", null, "92B", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd003", "193   - Interest on Securities", null, "193", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd004", "194   - Dividend", null, "194", null, null, null, null, null, null); plist.Add(p);
            // This is the only row in the block that passes a member, PrmTdsSecInt, as the fourth
            // argument instead of a literal.
            p = new Parameter("TdsCd005", "194A  - Interest other than Interest on Securities", null, PrmTdsSecInt, null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd006", "194B  - Winnings from Lotteries & Crossword Puzzles.", null, "94B", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd007", "194BB - Winnings from Horse race", null, "4BB", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd008", "194C  - Payment of Contractors & Sub-Contractor", null, "94C", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd009", "194D  - Insurance Commission", null, "94D", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd010", "194E  - Payments to Non-resident Sportsmen/S-Ass", null, "94E", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd011", "194EE - Payments i.r.o. deposits under NSS", null, "4EE", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd012", "194F  - Payments on A/c of re-purchase of units", null, "94F", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd013", "194G  - Commsn.,Prize etc. on sale of Lottery Tckt", null, "94G", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd014", "194H  - Commission or Brokerage", null, "94H", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd015", "194I  - Rent", null, "94I", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd016", "194J  - Fees for Professional or Technical Services", null, "94J", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd017", "194K  - Income payable to Resident Assessee", null, "94K", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd018", "195   - Other Sums payable to a Non-Resident", null, "195", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd019", "196A  - Income i.r.o units of Non-Residents", null, "96A", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd020", "196B  - Payments i.r.o units to an Offshore Fund", null, "96B", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd021", "196C  - Income from Foreign currency bonds/share", null, "96C", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd022", "196D  - Income of foreign Institutional investor", null, "96D", null, null, null, null, null, null); plist.Add(p);
            // The five 206C rows share the section in their labels, so only the last letter of the
            // fourth argument, A to E, tells their codes apart.
            p = new Parameter("TdsCd023", "206C  - C at S from Liquor for Human consumption", null, "6CA", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd024", "206C  - C at S from Timber obtnd.under Forest lease", null, "6CB", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd025", "206C  - C at S from Timber obtnd.other than Forest lease", null, "6CC", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd026", "206C  - C at S from other Forest Produce-not Tendu lease", null, "6CD", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("TdsCd027", "206C  - Collection at Source from Scrap", null, "6CE", null, null, null, null, null, null); plist.Add(p);
            #endregion Tax Deducted at Source

            #region "Sch.UP"

            // User-preference rows put a group name in the third argument ('Annexures', 'Statement
            // of Income'). Their ninth argument is a type letter, then F or V, then for F a pipe
            // list of allowed values such as Y|N. The two digits after UP match the group: 01
            // Annexures, 02 Statement of Income, through 10 Miscellaneous.
            p = new Parameter("UP0103", "Print each ANNEXURE on New Page ?                    .. Y/N", "Annexures", null, UpAx_PryntOnNewPg, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0109", "Print along with ALL ANNEXURE ? NSC                  .. Y/N", "Annexures", null, UpAx_PryntNsc, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            // The allowed-value list here is N|Y, in the reverse order of the Y|N on its
            // neighbours.
            p = new Parameter("UP0112", "Print along with ALL ANNEXURE ? UnAbsorbed Loss      .. Y/N", "Annexures", null, UpAx_PryntUnAbLoss, "N", "Y", "N", "S;F;N|Y", null); plist.Add(p);
            p = new Parameter("UP0115", "Print along with ALL ANNEXURE ? Docmts.Attached List .. Y/N", "Annexures", null, UpAx_PryntDocsAList, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0118", "Print along with ALL ANNEXURE ? Generate Enclosures  .. Y/N", "Annexures", null, UpAx_PryntGenEncl, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            p = new Parameter("UP0201", "S of I Default Option ... <1=S / 2=S&A / 3=D / 4=Dtl & Sum>", "Statement of Income", null, UpSi_DefoChoys, "N", "Y", "N", "I;F;1|2|3|4", null); plist.Add(p);
            p = new Parameter("UP0202", "Lock Statement of Income's 1st Four Default Options  .. Y/N", "Statement of Income", null, UpSi_LockChoys, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            p = new Parameter("UP0204", "Print FILE # in Statement of Income & ANNEXURES ?    .. Y/N", "Statement of Income", null, UpSi_PryntFyleNo, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0206", "Print BANK A/c & BANK NAME in Statement of Income ?  .. Y/N", "Statement of Income", null, UpSi_PryntBnkNm, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0209", "Print RETURN FILED Details of LAST YEAR in S of I ?  .. Y/N", "Statement of Income", null, UpSi_PryntLastYrDtl, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0211", "Print All Original Anex Totals  [Else Sch.71 Totals] .. Y/N", "Statement of Income", null, UpSi_PryntSch71Tot, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0212", "Calculate 234-C by Default in Statement of Income ?  .. Y/N", "Statement of Income", null, UpSi_Ask234C, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0215", "Calculate Simple 234-C ? (ie. on Final Tax incldg.LT).. Y/N", "Statement of Income", null, UpSi_234CSimple, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0218", "Print 112 working if LT Gain Annexure applicable ?   .. Y/N", "Statement of Income", null, UpSi_Prynt112Ltg, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0224", "Adjust LONG TERM INDEX LOSS with BOOK GAIN for 112 ? .. Y/N", "Statement of Income", null, UpSi_AdjLtIL_BL, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0226", "Print the Firm's Name on Statement of Income ?       .. Y/N", "Statement of Income", null, UpSi_PryntFirmName, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            // The third argument 'IT Returns ' ends with a space, which is part of the group text
            // and differs from the other group names.
            p = new Parameter("UP0304", "Print TELEPHONE # in RETURN Forms ?                  .. Y/N", "IT Returns ", null, UpFc_TelNoOnRet, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            // The allowed values are F|H, the two letters shown at the end of the label.
            p = new Parameter("UP0401", "BILL Printing on BLANK Paper ?  Full / Half page     .. F/H", "Billing", null, UpBl_Pg_FH, "N", "Y", "N", "S;F;F|H", null); plist.Add(p);
            p = new Parameter("UP0402", "Print FILE No. in BILL Printing ?                    .. Y/N", "Billing", null, UpBl_FileNo, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0405", "Print Financial Year with Bill # ?                   .. Y/N", "Billing", null, UpBl_FinYrOnBill, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            // Free-text rows use S;V; with nothing after the last separator, so they have no
            // allowed-value list.
            p = new Parameter("UP0601", "Signing Person's Name", "Firm's Informations", null, UpFi_SigngBy, "N", "Y", "N", "S;V;", null); plist.Add(p);
            p = new Parameter("UP0602", "Partner / Proprietor", "Firm's Informations", null, UpFi_PtnrProp, "N", "Y", "N", "S;V;", null); plist.Add(p);
            p = new Parameter("UP0603", "Membership Number", "Firm's Informations", null, UpFi_MmbrshpNo, "N", "Y", "N", "S;V;", null); plist.Add(p);
            p = new Parameter("UP0605", "Place", "Firm's Informations", null, UpFi_Place, "N", "Y", "N", "S;V;", null); plist.Add(p);
            p = new Parameter("UP0606", "Profession", "Firm's Informations", null, UpFi_Profession, "N", "Y", "N", "S;V;", null); plist.Add(p);
            // The fifth argument is the literal "0" rather than a member.
            p = new Parameter("UP0607", "ZERO Value for ITR Forms", "Firm's Informations", null, "0", "N", "Y", "N", "S;V;", null); plist.Add(p);

            p = new Parameter("UP0801", "Print each ACCOUNTS on New Page in General Leger ?   .. Y/N", "Financial A/cg", null, UpFa_GL_AccNewPg, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);
            p = new Parameter("UP0803", "Print GROUP Heading in Profit & Loss A/c ?           .. Y/N", "Financial A/cg", null, UpFa_PL_GrpHdg, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            // The label is built by concatenating Constants.EYr and Constants.NYr with a hyphen
            // and a trailing space before the bracket. The concatenation is evaluated once, so the
            // stored label does not change afterwards. Numeric rows such as this one use type
            // letter N with V.
            p = new Parameter("UP1001", "Cost of Inflation Index  [" + Constants.EYr + "-" + Constants.NYr + " ]", "Miscellaneous", null, UpMc_IndexCost, "N", "Y", "N", "N;V;", null); plist.Add(p);
            p = new Parameter("UP1003", "Service Tax % ?", "Miscellaneous", null, UpMc_SrvcTaxPc, "N", "Y", "N", "N;V;", null); plist.Add(p);
            p = new Parameter("UP1004", "Education Cess % ?", "Miscellaneous", null, UpMc_EduCessPc, "N", "Y", "N", "N;V;", null); plist.Add(p);
            p = new Parameter("UP1007", "Higher Education Cess % ?", "Miscellaneous", null, UpMc_HghrEC_Pc, "N", "Y", "N", "N;V;", null); plist.Add(p);
            // This row returns to S;F;Y|N after the three numeric percentage rows above.
            p = new Parameter("UP1012", "Capital Loss Quarterly Totals of eFiling in (-) if negative .. Y/N", "Miscellaneous", null, UpMc_Cg_Nve, "N", "Y", "N", "S;F;Y|N", null); plist.Add(p);

            #endregion "Sch.UP"

            #region Fbt Item List

            // FBT item rows put the item number, padded to four characters ('1.  ', '4a. ',
            // '10a.'), in the third argument and a percentage as two-decimal text in the fourth.
            // The eleventh integer runs from 1 to 30 in list order. The seventh to tenth arguments
            // are null.
            p = new Parameter
                ("FbtI101", "Free or concessional tickets provided for private journeys of Employees or their family members", "1.  ", "100.00", pfcF_FreeTckt, "N", null, null, null, null, 1); plist.Add(p);
            p = new Parameter
                ("FbtI102", "Contribution to an approved superannuation fund for Employees", "2.  ", "100.00", pfcF_Asf, "N", null, null, null, null, 2); plist.Add(p);
            p = new Parameter
                ("FbtI103", "Entertainment", "3.  ", "20.00", pfcF_Entrtnmt, "N", null, null, null, null, 3); plist.Add(p);
            // Items 4a to 4d split one heading by business type: 4a carries '20.00' and 4b to 4d
            // carry '5.00'. The same 20-then-5 split recurs for items 8, 9 and 10.
            p = new Parameter
                ("FbtI104", "Hospitality in the business other than the business referred to in 4b or 4c or 4d", "4a. ", "20.00", pfcF_HspOthr, "N", null, null, null, null, 4); plist.Add(p);
            p = new Parameter
                ("FbtI105", "Hospitality in the business of hotel", "4b. ", "5.00", pfcF_HspHotl, "N", null, null, null, null, 5); plist.Add(p);
            p = new Parameter
                ("FbtI106", "Hospitality in the business of carriage of passengers or goods by aircraft", "4c. ", "5.00", pfcF_HspArcrft, "N", null, null, null, null, 6); plist.Add(p);
            p = new Parameter
                ("FbtI107", "Hospitality in the business of carriage of passengers or goods by ship", "4d. ", "5.00", pfcF_HspShip, "N", null, null, null, null, 7); plist.Add(p);
            p = new Parameter
                ("FbtI108", "Conference", "5.  ", "20.00", pfcF_Confrnc, "N", null, null, null, null, 8); plist.Add(p);
            p = new Parameter
                ("FbtI109", "Sale promotion including publicity", "6.  ", "20.00", pfcF_SlPrmtn, "N", null, null, null, null, 9); plist.Add(p);
            p = new Parameter
                ("FbtI110", "Employee's welfare", "7.  ", "20.00", pfcF_EyeWlfr, "N", null, null, null, null, 10); plist.Add(p);
            p = new Parameter
                ("FbtI111", "Conveyance in the business other than the business other than the business referred to in 8b or 8c or 8d", "8a. ", "20.00", pfcF_CnvyOthr, "N", null, null, null, null, 11); plist.Add(p);
            p = new Parameter
                ("FbtI112", "Conveyance in business of construction", "8b. ", "5.00", pfcF_CnvyCnstrctn, "N", null, null, null, null, 12); plist.Add(p);
            p = new Parameter
                ("FbtI113", "Conveyance in business of manufacture or production of pharmaceuticals", "8c. ", "5.00", pfcF_CnvyPharma, "N", null, null, null, null, 13); plist.Add(p);
            p = new Parameter
                ("FbtI114", "Conveyance in business of manufacture or production of computer software", "8d. ", "5.00", pfcF_CnvySoftwr, "N", null, null, null, null, 14); plist.Add(p);
            p = new Parameter
                ("FbtI115", "Use of hotel, boarding and lodging facilities in the business other than the business referred to in 9b or 9c or 9d or 9e", "9a. ", "20.00", pfcF_HtlOthr, "N", null, null, null, null, 15); plist.Add(p);
            p = new Parameter
                ("FbtI116", "Use of hotel, boarding and lodging facilities in the business of manufacture or production of pharmaceuticals", "9b. ", "5.00", pfcF_HtlPharma, "N", null, null, null, null, 16); plist.Add(p);
            p = new Parameter
                ("FbtI117", "Use of hotel, boarding and lodging facilities in the business of manufacture or production of computer software", "9c. ", "5.00", pfcF_HtlSoftwr, "N", null, null, null, null, 17); plist.Add(p);
            p = new Parameter
                ("FbtI118", "Use of hotel, boarding and lodging facilities in the business of carriage of passengers or goods by aircraft", "9d. ", "5.00", pfcF_HtlArcrft, "N", null, null, null, null, 18); plist.Add(p);
            p = new Parameter
                ("FbtI119", "Use of hotel, boarding and lodging facilities in the business of carriage of passengers or goods by ship", "9e. ", "5.00", pfcF_HtlShip, "N", null, null, null, null, 19); plist.Add(p);
            // Item numbers '10a.' and '10b.' already fill four characters, so they have no
            // trailing space.
            p = new Parameter
                ("FbtI120", "Repair, running (including fuel), maintenance of motor cars and the amount of depreciation thereon in the business other than the business of carriage of passengers or goods by motor car", "10a.", "20.00", pfcF_RprOthr, "N", null, null, null, null, 20); plist.Add(p);
            p = new Parameter
                ("FbtI121", "Repair, running (including fuel), maintenance of motor cars and the amount of depreciation thereon in the business of carriage of passengers or goods by motor car", "10b.", "5.00", pfcF_RprPsngr, "N", null, null, null, null, 21); plist.Add(p);
            p = new Parameter
                ("FbtI122", "Repair, running (including fuel) and maintenance of aircrafts and the amount of depreciation thereon in the business other than the business of carriage of passengers or goods by aircraft", "11. ", "20.00", pfcF_RprArcrft, "N", null, null, null, null, 22); plist.Add(p);
            p = new Parameter
                ("FbtI123", "Use of telephone (including mobile phone) other than expenditure on leased telephone lines", "12. ", "20.00", pfcF_Tele, "N", null, null, null, null, 23); plist.Add(p);
            p = new Parameter
                ("FbtI124", "Maintenance of any accommodation in the nature of guest house other than accommodation used for training purposes", "13. ", "20.00", pfcF_GustHs, "N", null, null, null, null, 24); plist.Add(p);
            // Items 14 to 18 carry '50.00', and item 19 goes back to '5.00'.
            p = new Parameter
                ("FbtI125", "Festival Celebration", "14. ", "50.00", pfcF_Fstvl, "N", null, null, null, null, 25); plist.Add(p);
            p = new Parameter
                ("FbtI126", "Use of health club and similar facilities", "15. ", "50.00", pfcF_ClubHlth, "N", null, null, null, null, 26); plist.Add(p);
            p = new Parameter
                ("FbtI127", "Use of any other Club facilities", "16. ", "50.00", pfcF_ClubOthr, "N", null, null, null, null, 27); plist.Add(p);
            p = new Parameter
                ("FbtI128", "Gifts", "17. ", "50.00", pfcF_Gift, "N", null, null, null, null, 28); plist.Add(p);
            p = new Parameter
                ("FbtI129", "Scholarships", "18. ", "50.00", pfcF_Schlrshp, "N", null, null, null, null, 29); plist.Add(p);
            p = new Parameter
                ("FbtI130", "Tour & Travel (including foreign travel)", "19. ", "5.00", pfcF_Tour, "N", null, null, null, null, 30); plist.Add(p);
            // Employee questions FbtM06 to FbtM09 have no third, fourth or eleventh argument. The
            // Yes=1, No=2 coding appears only in the label text.
            p = new Parameter
                ("FbtM06", "Have employees based both in & outside India ? (Yes=1, No=2)", null, null, pfcF_Emplyee, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FbtM07", "If yes, maintains seperate Books of A/cs ?     (Yes=1, No=2)", null, null, pfcF_SeprtBuks, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FbtM08", "Number of Employees based in India ?", null, null, pfcF_EmplyeeI, "N", null, null, null, null); plist.Add(p);
            p = new Parameter
                ("FbtM09", "Total Number of Employees both in & outside India ?", null, null, pfcF_EmplyeeTot, "N", null, null, null, null); plist.Add(p);

            #endregion Fbt Item List

            #region Balance-Sheet Item List

            #region Liabilities
            // Balance-sheet rows pass N, Y, N flags and an eleventh integer numbered 1 to 63 in
            // list order across liabilities, assets and extra information. Labels of follow-on
            // rows start with spaces and a dash.
            p = new Parameter
                  ("ItBsA1100", "Authorised Capital  (For Company)", null, null, pfcBS_CptlAthrsd, "N", "Y", "N", null, null, 1); plist.Add(p);
            p = new Parameter
                ("ItBsA1101", "Capital / Issued, Subscribed, Paidup", null, null, pfcBS_Cptl, "N", "Y", "N", null, null, 2); plist.Add(p);
            p = new Parameter
                ("ItBsA1102", "Share Application Money", null, null, pfcBS_CptlSAM, "N", "Y", "N", null, null, 3); plist.Add(p);
            p = new Parameter
                ("ItBsA1105", "Rsrv.& Surplus - Revaluation Reserve", null, null, pfcBS_RsrvReval, "N", "Y", "N", null, null, 4); plist.Add(p);
            p = new Parameter
                ("ItBsA1106", "               - Capital Reserve", null, null, pfcBS_RsrvCaptl, "N", "Y", "N", null, null, 5); plist.Add(p);
            p = new Parameter
                ("ItBsA1107", "               - Statutory Reserve", null, null, pfcBS_RsrvStatry, "N", "Y", "N", null, null, 6); plist.Add(p);
            p = new Parameter
                ("ItBsA1108", "               - Capital Redemption Reserve", null, null, pfcBS_RsrvRdmtn, "N", "Y", "N", null, null, 7); plist.Add(p);
            p = new Parameter
                ("ItBsA1109", "               - Securities Premium Account", null, null, pfcBS_RsrvSecPrm, "N", "Y", "N", null, null, 8); plist.Add(p);
            p = new Parameter
                ("ItBsA1110", "               - Debentures Redemption Reserve", null, null, pfcBS_RsrvDebRdm, "N", "Y", "N", null, null, 9); plist.Add(p);
            p = new Parameter
                ("ItBsA1111", "               - General Reserve", null, null, pfcBS_RsrvGnrl, "N", "Y", "N", null, null, 10); plist.Add(p);
            p = new Parameter
                ("ItBsA1112", "               - Any other Reserve", null, null, pfcBS_RsrvOthr, "N", "Y", "N", null, null, 11); plist.Add(p);
            p = new Parameter
                ("ItBsA1113", "               - Profit & Loss A/c", null, null, pfcBS_RsrvPL, "N", "Y", "N", null, null, 12); plist.Add(p);
            // Secured-loan rows take 13 to 16 and unsecured-loan rows 17 to 20, continuing after
            // the reserve rows' 12.
            p = new Parameter
                ("ItBsA1120", "Secured Loan - Debentures", null, null, pfcBS_SlDeb, "N", "Y", "N", null, null, 13); plist.Add(p);
            p = new Parameter
                ("ItBsA1121", "             - Foreign Currency Loans", null, null, pfcBS_SlFc, "N", "Y", "N", null, null, 14); plist.Add(p);
            p = new Parameter
                ("ItBsA1122", "             - Rupee (Bank)", null, null, pfcBS_SlRBnk, "N", "Y", "N", null, null, 15); plist.Add(p);
            p = new Parameter
                ("ItBsA1123", "             - Rupee (Others)", null, null, pfcBS_SlROthr, "N", "Y", "N", null, null, 16); plist.Add(p);
            p = new Parameter
                ("ItBsA1130", "Unsecured Loan - Long Term (Bank)", null, null, pfcBS_UlLtBnk, "N", "Y", "N", null, null, 17); plist.Add(p);
            p = new Parameter
                ("ItBsA1131", "               - Long Term (Others)", null, null, pfcBS_UlLtOthr, "N", "Y", "N", null, null, 18); plist.Add(p);
            p = new Parameter
                ("ItBsA1135", "               - Short Term (Bank)", null, null, pfcBS_UlStBnk, "N", "Y", "N", null, null, 19); plist.Add(p);
            p = new Parameter
                ("ItBsA1136", "               - Short Term (Others)", null, null, pfcBS_UlStOthr, "N", "Y", "N", null, null, 20); plist.Add(p);
            p = new Parameter
                ("ItBsA1139", "Deferred Tax Liability", null, null, pfcBS_DfrdTax, "N", "Y", "N", null, null, 21); plist.Add(p);
            #endregion

            #region Assets
            // Asset rows continue the integer at 22, after the last liability row's 21.
            p = new Parameter
                ("ItBsB1015", "Fixed Asset - Gross", null, null, pfcBS_Gross, "N", "Y", "N", null, null, 22); plist.Add(p);
            p = new Parameter
                ("ItBsB1016", "            - Depreciation", null, null, pfcBS_Dprctn, "N", "Y", "N", null, null, 23); plist.Add(p);
            p = new Parameter
                ("ItBsB1017", "            - Capital w-in-p", null, null, pfcBS_CWinP, "N", "Y", "N", null, null, 24); plist.Add(p);

            p = new Parameter
                ("ItBsB1101", "Investment - Long Term (Quoted)", null, null, pfcBS_IvLiQtd, "N", "Y", "N", null, null, 25); plist.Add(p);
            p = new Parameter
                ("ItBsB1102", "           - Long Term (Unquoted)", null, null, pfcBS_IvLiUQtd, "N", "Y", "N", null, null, 26); plist.Add(p);
            p = new Parameter
                ("ItBsB1103", "           - Trade (Equity)", null, null, pfcBS_IvTiEqty, "N", "Y", "N", null, null, 27); plist.Add(p);
            p = new Parameter
                ("ItBsB1104", "           - Trade (Preference)", null, null, pfcBS_IvTiPrfc, "N", "Y", "N", null, null, 28); plist.Add(p);
            p = new Parameter
                ("ItBsB1105", "           - Trade (Debenture)", null, null, pfcBS_IvTiDeb, "N", "Y", "N", null, null, 29); plist.Add(p);

            p = new Parameter
                ("ItBsB1110", "Inventory - Stores/Consumables", null, null, pfcBS_StkStore, "N", "Y", "N", null, null, 30); plist.Add(p);
            p = new Parameter
                ("ItBsB1111", "          - Raw Materials", null, null, pfcBS_StkRawM, "N", "Y", "N", null, null, 31); plist.Add(p);
            p = new Parameter
                ("ItBsB1112", "          - Stock in Process", null, null, pfcBS_StkSip, "N", "Y", "N", null, null, 32); plist.Add(p);
            p = new Parameter
                ("ItBsB1113", "          - Finished/Traded goods", null, null, pfcBS_StkFgTg, "N", "Y", "N", null, null, 33); plist.Add(p);

            p = new Parameter
                ("ItBsB1120", "Sundry Debtor - Over 6 Months", null, null, pfcBS_SDrSix, "N", "Y", "N", null, null, 34); plist.Add(p);
            p = new Parameter
                ("ItBsB1121", "              - Others", null, null, pfcBS_SDrOthr, "N", "Y", "N", null, null, 35); plist.Add(p);
            p = new Parameter
                ("ItBsB1130", "Cash in hand", null, null, pfcBS_BalCash, "N", "Y", "N", null, null, 36); plist.Add(p);
            p = new Parameter
                ("ItBsB1131", "Balance with Banks", null, null, pfcBS_BalBank, "N", "Y", "N", null, null, 37); plist.Add(p);
            p = new Parameter
                 ("ItBsB1132", "Other Current Assets", null, null, pfcBS_OthrCAsst, "N", "Y", "N", null, null, 38); plist.Add(p);

            p = new Parameter
                ("ItBsB1140", "Loans & Adv - To subsidiary Cos.", null, null, pfcBS_AdvSCo, "N", "Y", "N", null, null, 39); plist.Add(p);
            p = new Parameter
                ("ItBsB1141", "            - Advances recoverable", null, null, pfcBS_AdvRcvrbl, "N", "Y", "N", null, null, 40); plist.Add(p);
            p = new Parameter
                ("ItBsB1142", "            - Deposits", null, null, pfcBS_AdvDepost, "N", "Y", "N", null, null, 41); plist.Add(p);
            p = new Parameter
                ("ItBsB1143", "            - with Revenue Authorities", null, null, pfcBS_AdvRvnuA, "N", "Y", "N", null, null, 42); plist.Add(p);

            // The current-liability rows sit under the ItBsB (assets) keys and take integers 43 to
            // 49.
            p = new Parameter
                ("ItBsB1150", "Current Laib - Sundry Creditors", null, null, pfcBS_ClSndryCr, "N", "Y", "N", null, null, 43); plist.Add(p);
            p = new Parameter
                ("ItBsB1151", "             - Liability for Leased Assets", null, null, pfcBS_ClLsdAsst, "N", "Y", "N", null, null, 44); plist.Add(p);
            p = new Parameter
                ("ItBsB1152", "             - Unpaid Dividend", null, null, pfcBS_ClUnpdDiv, "N", "Y", "N", null, null, 45); plist.Add(p);
            p = new Parameter
                ("ItBsB1153", "             - Unpaid matured Debentures", null, null, pfcBS_ClUnpdMd, "N", "Y", "N", null, null, 46); plist.Add(p);
            p = new Parameter
                ("ItBsB1154", "             - Unpaid Call money", null, null, pfcBS_ClUnpdCm, "N", "Y", "N", null, null, 47); plist.Add(p);
            p = new Parameter
                ("ItBsB1155", "             - Interest Accrued on above", null, null, pfcBS_ClIntAccrd, "N", "Y", "N", null, null, 48); plist.Add(p);
            p = new Parameter
                ("ItBsB1156", "             - Interest Accrued but not due on Loans", null, null, pfcBS_ClIntUndue, "N", "Y", "N", null, null, 49); plist.Add(p);

            p = new Parameter
                ("ItBsB1160", "Provision - Income Tax", null, null, pfcBS_PrvIt, "N", "Y", "N", null, null, 50); plist.Add(p);
            p = new Parameter
                ("ItBsB1161", "          - Fringe Benefit Tax", null, null, pfcBS_PrvFbt, "N", "Y", "N", null, null, 51); plist.Add(p);
            p = new Parameter
                ("ItBsB1162", "          - Wealth Tax", null, null, pfcBS_PrvWt, "N", "Y", "N", null, null, 52); plist.Add(p);
            p = new Parameter
                ("ItBsB1163", "          - Leave encashment", null, null, pfcBS_PrvLSG, "N", "Y", "N", null, null, 53); plist.Add(p);
            p = new Parameter
                ("ItBsB1164", "          - Others", null, null, pfcBS_PrvOthr, "N", "Y", "N", null, null, 54); plist.Add(p);
            p = new Parameter
                ("ItBsB1165", "          - Proposed Dividend", null, null, pfcBS_PrvPDiv, "N", "Y", "N", null, null, 55); plist.Add(p);
            p = new Parameter
                ("ItBsB1166", "          - Tax on Dividend", null, null, pfcBS_PrvTDiv, "N", "Y", "N", null, null, 56); plist.Add(p);

            // Keys ItBsB1042 to ItBsB1044 come after ItBsB1166 in the list and take 57 to 59, so
            // the integer follows Add order, not numeric key order.
            p = new Parameter
                ("ItBsB1042", "Miscellaneous expenditure", null, null, pfcBS_MiscExp, "N", "Y", "N", null, null, 57); plist.Add(p);
            p = new Parameter
                ("ItBsB1043", "Deferred Tax Asset", null, null, pfcBS_DfrdTxA, "N", "Y", "N", null, null, 58); plist.Add(p);
            p = new Parameter
                            ("ItBsB1044", "Profit & Loss A/c", null, null, pfcBS_PlAcc, "N", "Y", "N", null, null, 59); plist.Add(p);
            #endregion

            #region Extra Information
            // The extra-information rows continue at 60 to 63.
            p = new Parameter
                            ("ItBsX1060", "No A/cs - Total Sundry Debtors", null, null, pfcBS_xTotSDr, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("ItBsX1061", "        - Total Sundry Creditors", null, null, pfcBS_xTotSCr, "N", "Y", "N", null, null, 61); plist.Add(p);
            p = new Parameter
                ("ItBsX1062", "        - Total Stock-in-trade", null, null, pfcBS_xTotSinT, "N", "Y", "N", null, null, 62); plist.Add(p);
            p = new Parameter
                ("ItBsX1063", "        - Cash Balance", null, null, pfcBS_xCashBal, "N", "Y", "N", null, null, 63); plist.Add(p);
            #endregion

            #endregion

            #region Profit/Loss A/c Item List

            // Profit and loss rows mix ItPlA and ItPlB keys in one sequence. The eleventh integer
            // runs from 1 to 87 in Add order, whatever the A or B letter.
            p = new Parameter
                ("ItPlA1001", "Sales (net)", null, null, pfcPL_Sales, "N", "Y", "N", null, null, 1); plist.Add(p);

            p = new Parameter
                ("ItPlA1101", "Tax Rcvd. - Union Excise Duty", null, null, pfcPL_TxRued, "N", "Y", "N", null, null, 2); plist.Add(p);
            p = new Parameter
                ("ItPlA1102", "          - Service Tax", null, null, pfcPL_TxRstx, "N", "Y", "N", null, null, 3); plist.Add(p);
            p = new Parameter
                ("ItPlA1103", "          - Vat / Sales Tax", null, null, pfcPL_TxRvat, "N", "Y", "N", null, null, 4); plist.Add(p);
            p = new Parameter
                ("ItPlA1104", "          - Any other Duty / Tax", null, null, pfcPL_TxRothr, "N", "Y", "N", null, null, 5); plist.Add(p);

            p = new Parameter
                ("ItPlA1110", "Other Income - Rent", null, null, pfcPL_OiRent, "N", "Y", "N", null, null, 6); plist.Add(p);
            p = new Parameter
                ("ItPlA1111", "             - Commission", null, null, pfcPL_OiComsn, "N", "Y", "N", null, null, 7); plist.Add(p);
            p = new Parameter
                ("ItPlA1112", "             - Dividend", null, null, pfcPL_OiDiv, "N", "Y", "N", null, null, 8); plist.Add(p);
            p = new Parameter
                ("ItPlA1113", "             - Interest", null, null, pfcPL_OiInt, "N", "Y", "N", null, null, 9); plist.Add(p);
            p = new Parameter
                ("ItPlA1114", "             - Profit on sale of Fixed Asset", null, null, pfcPL_OiPonFa, "N", "Y", "N", null, null, 10); plist.Add(p);
            p = new Parameter
                ("ItPlA1115", "             - Profit on sale of Securities (STT)", null, null, pfcPL_OiPonSTT, "N", "Y", "N", null, null, 11); plist.Add(p);
            p = new Parameter
                ("ItPlA1116", "             - Profit on sale of other Investment", null, null, pfcPL_OiPonInv, "N", "Y", "N", null, null, 12); plist.Add(p);
            p = new Parameter
                ("ItPlA1117", "             - Profit on a/c of Currency fluctuation", null, null, pfcPL_OiPonCf, "N", "Y", "N", null, null, 13); plist.Add(p);
            p = new Parameter
                ("ItPlA1118", "             - Agriculture", null, null, pfcPL_OiAgri, "N", "Y", "N", null, null, 14); plist.Add(p);
            p = new Parameter
                ("ItPlA1119", "             - Any other Income", null, null, pfcPL_OiOthr, "N", "Y", "N", null, null, 15); plist.Add(p);

            // Closing stock keeps an ItPlA key at integer 16, while opening stock and purchases
            // switch to ItPlB at 17 and 18.
            p = new Parameter
                ("ItPlA1003", "Closing Stock", null, null, pfcPL_ClsgStk, "N", "Y", "N", null, null, 16); plist.Add(p);
            p = new Parameter
                ("ItPlB1004", "Opening Stock", null, null, pfcPL_OpngStk, "N", "Y", "N", null, null, 17); plist.Add(p);
            p = new Parameter
                ("ItPlB1005", "Purchases (net)", null, null, pfcPL_Purchs, "N", "Y", "N", null, null, 18); plist.Add(p);

            p = new Parameter
                ("ItPlA1130", "Tax paid - Custom duty", null, null, pfcPL_TxPcd, "N", "Y", "N", null, null, 19); plist.Add(p);
            p = new Parameter
                ("ItPlA1131", "         - Counter vailing duty", null, null, pfcPL_TxPcvd, "N", "Y", "N", null, null, 20); plist.Add(p);
            p = new Parameter
                ("ItPlA1132", "         - Special Additional duty", null, null, pfcPL_TxPsad, "N", "Y", "N", null, null, 21); plist.Add(p);
            p = new Parameter
                ("ItPlA1133", "         - Union Excise Duty", null, null, pfcPL_TxPued, "N", "Y", "N", null, null, 22); plist.Add(p);
            p = new Parameter
                ("ItPlA1134", "         - Service Tax", null, null, pfcPL_TxPstx, "N", "Y", "N", null, null, 23); plist.Add(p);
            p = new Parameter
                ("ItPlA1135", "         - VAT / Sales Tax", null, null, pfcPL_TxPvat, "N", "Y", "N", null, null, 24); plist.Add(p);
            p = new Parameter
                ("ItPlA1136", "         - Any other Tax", null, null, pfcPL_TxPothr, "N", "Y", "N", null, null, 25); plist.Add(p);

            p = new Parameter
                ("ItPlB1006", "Freight", null, null, pfcPL_FrghtIn, "N", "Y", "N", null, null, 26); plist.Add(p);
            p = new Parameter
                            ("ItPlB1007", "Consumption of Stores and Spare parts", null, null, pfcPL_CnsmptnSSP, "N", "Y", "N", null, null, 27); plist.Add(p);
            p = new Parameter
                ("ItPlB1008", "Power and Fuel", null, null, pfcPL_Power, "N", "Y", "N", null, null, 28); plist.Add(p);
            p = new Parameter
                ("ItPlB1009", "Rents", null, null, pfcPL_Rent, "N", "Y", "N", null, null, 29); plist.Add(p);
            p = new Parameter
                ("ItPlB1010", "Repairs to building", null, null, pfcPL_ReprBldg, "N", "Y", "N", null, null, 30); plist.Add(p);
            p = new Parameter
                            ("ItPlB1011", "Repairs to machinery", null, null, pfcPL_ReprMchnry, "N", "Y", "N", null, null, 31); plist.Add(p);

            // The compensation rows take 32 to 42 under ItPlA keys, following the ItPlB repair row
            // at 31.
            p = new Parameter
                ("ItPlA1140", "Compensation - Salaries & wages", null, null, pfcPL_C2eSalWgs, "N", "Y", "N", null, null, 32); plist.Add(p);
            p = new Parameter
                ("ItPlA1141", "             - Bonus", null, null, pfcPL_C2eBonus, "N", "Y", "N", null, null, 33); plist.Add(p);
            p = new Parameter
                ("ItPlA1142", "             - Reimbursement of medical expenses", null, null, pfcPL_C2eRme, "N", "Y", "N", null, null, 34); plist.Add(p);
            p = new Parameter
                ("ItPlA1143", "             - Leave Encashment", null, null, pfcPL_C2eLvEncsh, "N", "Y", "N", null, null, 35); plist.Add(p);
            p = new Parameter
                ("ItPlA1144", "             - Leave Travel benefits", null, null, pfcPL_C2eLvTB, "N", "Y", "N", null, null, 36); plist.Add(p);
            p = new Parameter
                ("ItPlA1145", "             - Contribution to superannuation fund", null, null, pfcPL_C2eAsf, "N", "Y", "N", null, null, 37); plist.Add(p);
            p = new Parameter
                ("ItPlA1146", "             - Contribution to Provident Fund", null, null, pfcPL_C2eRpf, "N", "Y", "N", null, null, 38); plist.Add(p);
            p = new Parameter
                ("ItPlA1147", "             - Contribution to Gratuity Fund", null, null, pfcPL_C2eRgf, "N", "Y", "N", null, null, 39); plist.Add(p);
            p = new Parameter
                ("ItPlA1148", "             - Contribution to any other Fund", null, null, pfcPL_C2eOthrF, "N", "Y", "N", null, null, 40); plist.Add(p);
            p = new Parameter
                ("ItPlA1149", "             - Any other Benefit to employees", null, null, pfcPL_C2eOthrB, "N", "Y", "N", null, null, 41); plist.Add(p);
            p = new Parameter
                ("ItPlA1150", "             - Fringe benefit Tax paid", null, null, pfcPL_C2eFbt, "N", "Y", "N", null, null, 42); plist.Add(p);

            p = new Parameter
                ("ItPlA1160", "Insurance - Medical", null, null, pfcPL_InsMdcl, "N", "Y", "N", null, null, 43); plist.Add(p);
            p = new Parameter
                ("ItPlA1161", "          - Life", null, null, pfcPL_InsLife, "N", "Y", "N", null, null, 44); plist.Add(p);
            p = new Parameter
                ("ItPlA1162", "          - Keyman's", null, null, pfcPL_InsKeym, "N", "Y", "N", null, null, 45); plist.Add(p);
            p = new Parameter
                ("ItPlA1163", "          - Other", null, null, pfcPL_InsOthr, "N", "Y", "N", null, null, 46); plist.Add(p);

            p = new Parameter
                            ("ItPlB1013", "Workmen & staff welfare expenses", null, null, pfcPL_WSWlfr, "N", "Y", "N", null, null, 47); plist.Add(p);
            p = new Parameter
                ("ItPlA1170", "Entertainment", null, null, pfcPL_Entrtnmt, "N", "Y", "N", null, null, 48); plist.Add(p);
            p = new Parameter
                ("ItPlA1171", "Hospitality", null, null, pfcPL_Hsptlty, "N", "Y", "N", null, null, 49); plist.Add(p);
            p = new Parameter
                ("ItPlA1172", "Conference", null, null, pfcPL_Confrnc, "N", "Y", "N", null, null, 50); plist.Add(p);
            p = new Parameter
                            ("ItPlB1019", "Sales promotion", null, null, pfcPL_SalePrmtn, "N", "Y", "N", null, null, 51); plist.Add(p);
            p = new Parameter
                ("ItPlB1020", "Advertisement", null, null, pfcPL_Advtsmt, "N", "Y", "N", null, null, 52); plist.Add(p);
            p = new Parameter
                ("ItPlB1021", "Commission", null, null, pfcPL_Commssn, "N", "Y", "N", null, null, 53); plist.Add(p);
            p = new Parameter
                            ("ItPlA1173", "Hotel, boarding and lodging", null, null, pfcPL_Hotel, "N", "Y", "N", null, null, 54); plist.Add(p);
            p = new Parameter
                            ("ItPlB1022", "Travelling expenses", null, null, pfcPL_TravelExp, "N", "Y", "N", null, null, 55); plist.Add(p);
            p = new Parameter
                ("ItPlA1174", "Conveyance expenses", null, null, pfcPL_Convy, "N", "Y", "N", null, null, 56); plist.Add(p);
            p = new Parameter
                ("ItPlA1175", "Telephone expenses", null, null, pfcPL_Tele, "N", "Y", "N", null, null, 57); plist.Add(p);
            p = new Parameter
                ("ItPlA1176", "Guest House expenses", null, null, pfcPL_GustHs, "N", "Y", "N", null, null, 58); plist.Add(p);
            p = new Parameter
                ("ItPlA1177", "Club expenses", null, null, pfcPL_Club, "N", "Y", "N", null, null, 59); plist.Add(p);
            p = new Parameter
                            ("ItPlA1178", "Festival celebration expenses", null, null, pfcPL_Fstvl, "N", "Y", "N", null, null, 60); plist.Add(p);
            p = new Parameter
                ("ItPlA1179", "Scholarship", null, null, pfcPL_Schlrshp, "N", "Y", "N", null, null, 61); plist.Add(p);
            p = new Parameter
                ("ItPlA1180", "Gift", null, null, pfcPL_Gift, "N", "Y", "N", null, null, 62); plist.Add(p);
            p = new Parameter
                ("ItPlA1181", "Donation", null, null, pfcPL_Donatn, "N", "Y", "N", null, null, 63); plist.Add(p);

            // This second 'Tax paid' group repeats several labels of ItPlA1130 to ItPlA1136 under
            // different keys and integers 64 to 68.
            p = new Parameter
                ("ItPlA1190", "Tax paid - Union Excise Duty", null, null, pfcPL_RtPued, "N", "Y", "N", null, null, 64); plist.Add(p);
            p = new Parameter
                ("ItPlA1191", "         - Service Tax", null, null, pfcPL_RtPstx, "N", "Y", "N", null, null, 65); plist.Add(p);
            p = new Parameter
                ("ItPlA1192", "         - VAT / Sales Tax", null, null, pfcPL_RtPvat, "N", "Y", "N", null, null, 66); plist.Add(p);
            p = new Parameter
                ("ItPlA1193", "         - Cess", null, null, pfcPL_RtPcss, "N", "Y", "N", null, null, 67); plist.Add(p);
            p = new Parameter
                ("ItPlA1194", "         - Any other Rate", null, null, pfcPL_RtPothr, "N", "Y", "N", null, null, 68); plist.Add(p);

            p = new Parameter
                ("ItPlA1200", "Audit Fee", null, null, pfcPL_AudtFee, "N", "Y", "N", null, null, 69); plist.Add(p);
            p = new Parameter
                ("ItPlA1201", "Other expenses", null, null, pfcPL_OthrExp, "N", "Y", "N", null, null, 70); plist.Add(p);
            p = new Parameter
                ("ItPlB1016", "Bad Debts", null, null, pfcPL_BadDebts, "N", "Y", "N", null, null, 71); plist.Add(p);
            p = new Parameter
                ("ItPlB1017", "Provision for Bad & D-Debts", null, null, pfcPL_ProvsnBD, "N", "Y", "N", null, null, 72); plist.Add(p);
            p = new Parameter
                            ("ItPlB1025", "Other Provisions", null, null, pfcPL_OthrProv, "N", "Y", "N", null, null, 73); plist.Add(p);
            p = new Parameter
                ("ItPlB1018", "Interest", null, null, pfcPL_Int, "N", "Y", "N", null, null, 74); plist.Add(p);
            p = new Parameter
                ("ItPlB1026", "Depreciation", null, null, pfcPL_Dprctn, "N", "Y", "N", null, null, 75); plist.Add(p);

            p = new Parameter
                ("ItPlA1210", "Provision for current Tax", null, null, pfcPL_ProvCurTx, "N", "Y", "N", null, null, 76); plist.Add(p);
            p = new Parameter
                ("ItPlA1211", "Provision for Fringe Benefit Tax", null, null, pfcPL_ProvFbt, "N", "Y", "N", null, null, 77); plist.Add(p);
            p = new Parameter
                ("ItPlA1212", "Provision for Deferred Tax", null, null, pfcPL_ProvDfrdTx, "N", "Y", "N", null, null, 78); plist.Add(p);

            p = new Parameter
                ("ItPlA1220", "Balance B/fd from previous year", null, null, pfcPL_BalBfd, "N", "Y", "N", null, null, 79); plist.Add(p);
            p = new Parameter
                ("ItPlA1221", "Apprprtn. - Transfer to Reserve & Surplus", null, null, pfcPL_AppRSrpls, "N", "Y", "N", null, null, 80); plist.Add(p);
            p = new Parameter
                ("ItPlA1222", "          - Proposed Dividend", null, null, pfcPL_AppPDiv, "N", "Y", "N", null, null, 81); plist.Add(p);
            p = new Parameter
                ("ItPlA1223", "          - Tax on Dividend", null, null, pfcPL_AppTxDiv, "N", "Y", "N", null, null, 82); plist.Add(p);
            p = new Parameter
                ("ItPlA1224", "          - Tax on Dividend for earlier years", null, null, pfcPL_AppDivEYr, "N", "Y", "N", null, null, 83); plist.Add(p);
            // The no-accounts rows use the ItPlX prefix and end the sequence at 84 to 87.
            p = new Parameter
                            ("ItPlX1030", "No A/cs - Gross Receipts", null, null, pfcPL_xGrssRcpts, "N", "Y", "N", null, null, 84); plist.Add(p);
            p = new Parameter
                ("ItPlX1031", "        - Gross profit", null, null, pfcPL_xGrssPrft, "N", "Y", "N", null, null, 85); plist.Add(p);
            p = new Parameter
                ("ItPlX1032", "        - Expenses", null, null, pfcPL_xExpnses, "N", "Y", "N", null, null, 86); plist.Add(p);
            p = new Parameter
                            ("ItPlX1033", "        - Net Profit", null, null, pfcPL_xNetPrft, "N", "Y", "N", null, null, 87); plist.Add(p);

            #endregion Profit/Loss A/c Item List

            #region Other Informations Item List

            // Other-information rows are numbered 1 to 12 and then jump to 61 for
            // 'Cr.outstanding', continuing to 67. The labels state their own numeric codes, such
            // as 1=Mercantile, 2=Cash.
            p = new Parameter
                ("ItOi1040", "Accounting method employed  - 1=Mercantile, 2=Cash", null, null, pfcOI_AccgMthd, "N", "Y", "N", null, null, 1); plist.Add(p);
            p = new Parameter
                ("ItOi1041", "Change in Accounting method - 1=Yes, 2=No", null, null, pfcOI_AccgMthdChngs, "N", "Y", "N", null, null, 2); plist.Add(p);
            p = new Parameter
                ("ItOi1042", "Effect on profit or loss because of deviation", null, null, pfcOI_PlDvtn, "N", "Y", "N", null, null, 3); plist.Add(p);
            p = new Parameter
                            ("ItOi1043", "Closing stock valuation method in Prvs.Year (RM)- 1=CorM, 2=Cost, 3=Market", null, null, pfcOI_ClsgStkRM, "N", "Y", "N", null, null, 4); plist.Add(p);
            p = new Parameter
                ("ItOi1044", "Closing stock valuation method in Prvs.Year (FG)- 1=CorM, 2=Cost, 3=Market", null, null, pfcOI_ClsgStkFG, "N", "Y", "N", null, null, 5); plist.Add(p);
            p = new Parameter
                ("ItOi1045", "Change in stock valuation method                - 1=Yes, 2=No", null, null, pfcOI_CStkValnChngs, "N", "Y", "N", null, null, 6); plist.Add(p);
            p = new Parameter
                ("ItOi1046", "Effect on profit or loss because of deviation", null, null, pfcOI_PlDvtn2, "N", "Y", "N", null, null, 7); plist.Add(p);
            p = new Parameter
                            ("ItOi1047", "Items falling within the scope of Sectn.28", null, null, pfcOI_Sec28Itms, "N", "Y", "N", null, null, 8); plist.Add(p);
            p = new Parameter
                ("ItOi1048", "Proforma credit, drawbacks etc.", null, null, pfcOI_PrfrmaCr, "N", "Y", "N", null, null, 9); plist.Add(p);
            p = new Parameter
                ("ItOi1049", "Escalation claims accepted", null, null, pfcOI_EscltnClaim, "N", "Y", "N", null, null, 10); plist.Add(p);
            p = new Parameter
                            ("ItOi1050", "Any other item of Income", null, null, pfcOI_IncmOI, "N", "Y", "N", null, null, 11); plist.Add(p);
            p = new Parameter
                ("ItOi1051", "Capital receipt, if any", null, null, pfcOI_CaptlRcpt, "N", "Y", "N", null, null, 12); plist.Add(p);

            // The integer resumes at 61 after the 12 above: 61 to 64 here and 65 to 67 below.
            p = new Parameter
                            ("ItOi1170", "Cr.outstanding - Union Excise Duty", null, null, pfcOI_CrUed, "N", "Y", "N", null, null, 61); plist.Add(p);
            p = new Parameter
                ("ItOi1171", "               - Service Tax", null, null, pfcOI_CrStx, "N", "Y", "N", null, null, 62); plist.Add(p);
            p = new Parameter
                            ("ItOi1172", "               - VAT / Sales Tax", null, null, pfcOI_CrVat, "N", "Y", "N", null, null, 63); plist.Add(p);
            p = new Parameter
                ("ItOi1173", "               - Any other Tax", null, null, pfcOI_CrOthr, "N", "Y", "N", null, null, 64); plist.Add(p);

            p = new Parameter
                            ("ItOi1081", "Amounts deemed to be profits & gains u/s 33AB, 33ABA, 33AC", null, null, pfcOI_PG33, "N", "Y", "N", null, null, 65); plist.Add(p);
            p = new Parameter
                ("ItOi1082", "Amount of profit chargeable to Tax u/s 41", null, null, pfcOI_Tax41, "N", "Y", "N", null, null, 66); plist.Add(p);
            p = new Parameter
                            ("ItOi1093", "Prior period amount of Income or Expenditure credited/debited to P & L A/c", null, null, pfcOI_IE_DrCr, "N", "Y", "N", null, null, 67); plist.Add(p);

            #endregion Other Informations Item List

            #region Trading Account

            // The quantitative-detail headings ItQd_100, ItQd_200 and ItQd_300 all pass 1 as the
            // eleventh integer and null flags. The detail rows below restart their own count at 1.
            p = new Parameter("ItQd_100", "QD - Trading", null, null, pfcQD_Trdgs, null, null, null, null, null, 1); plist.Add(p);
            p = new Parameter("ItQd_200", "QD - Raw Materials", null, null, pfcQD_RawMs, null, null, null, null, null, 1); plist.Add(p);
            p = new Parameter("ItQd_300", "QD - Finished Goods", null, null, pfcQD_FGoods, null, null, null, null, null, 1); plist.Add(p);

            // Trading rows ItQd1100 to ItQd1104 take integers 1 to 5, raw-material rows 6 to 13
            // and finished-product rows 14 to 19, in list order.
            p = new Parameter
                ("ItQd1100", "Trading - Opening Stock", null, null, pfcQD_TrdgOpngS, "N", "Y", "N", null, null, 1); plist.Add(p);
            p = new Parameter
                ("ItQd1101", "Trading - Purchases during the previous year", null, null, pfcQD_TrdgPrchs, "N", "Y", "N", null, null, 2); plist.Add(p);
            p = new Parameter
                ("ItQd1102", "Trading - Sales during the previous year", null, null, pfcQD_TrdgSales, "N", "Y", "N", null, null, 3); plist.Add(p);
            p = new Parameter
                ("ItQd1103", "Trading - Closing Stock", null, null, pfcQD_TrdgClsgS, "N", "Y", "N", null, null, 4); plist.Add(p);
            p = new Parameter
                            ("ItQd1104", "Trading - Shortage/Excess, if any", null, null, pfcQD_TrdgXces, "N", "Y", "N", null, null, 5); plist.Add(p);

            p = new Parameter
                ("ItQd1110", "Mnfctrg (RM) - Opening Stock", null, null, pfcQD_RM_OpngS, "N", "Y", "N", null, null, 6); plist.Add(p);
            p = new Parameter
                ("ItQd1111", "Mnfctrg (RM) - Purchases during the previous year", null, null, pfcQD_RM_Prchs, "N", "Y", "N", null, null, 7); plist.Add(p);
            p = new Parameter
                ("ItQd1112", "Mnfctrg (RM) - Consumption during the previous year", null, null, pfcQD_RM_Cnsmptn, "N", "Y", "N", null, null, 8); plist.Add(p);
            p = new Parameter
                            ("ItQd1113", "Mnfctrg (RM) - Sales during the previous year", null, null, pfcQD_RM_Sales, "N", "Y", "N", null, null, 9); plist.Add(p);
            p = new Parameter
                ("ItQd1114", "Mnfctrg (RM) - Closing Stock", null, null, pfcQD_RM_ClsgS, "N", "Y", "N", null, null, 10); plist.Add(p);
            p = new Parameter
                ("ItQd1115", "Mnfctrg (RM) - Yield of Finished products", null, null, pfcQD_RM_YldFP, "N", "Y", "N", null, null, 11); plist.Add(p);
            p = new Parameter
                ("ItQd1116", "Mnfctrg (RM) - Percentage of Yield", null, null, pfcQD_RM_YldPc, "N", "Y", "N", null, null, 12); plist.Add(p);
            p = new Parameter
                            ("ItQd1117", "Mnfctrg (RM) - Shortage/Excess, if any", null, null, pfcQD_RM_Xces, "N", "Y", "N", null, null, 13); plist.Add(p);

            p = new Parameter
                ("ItQd1120", "Mnfctrg (FP) - Opening Stock", null, null, pfcQD_FP_OpngS, "N", "Y", "N", null, null, 14); plist.Add(p);
            p = new Parameter
                ("ItQd1121", "Mnfctrg (FP) - Purchases during the previous year", null, null, pfcQD_FP_Prchs, "N", "Y", "N", null, null, 15); plist.Add(p);
            p = new Parameter
                            ("ItQd1122", "Mnfctrg (FP) - Quantity manufactured during the previous year", null, null, pfcQD_FP_QtyMfrd, "N", "Y", "N", null, null, 16); plist.Add(p);
            p = new Parameter
                ("ItQd1123", "Mnfctrg (FP) - Sales during the previous year", null, null, pfcQD_FP_Sales, "N", "Y", "N", null, null, 17); plist.Add(p);
            p = new Parameter
                ("ItQd1124", "Mnfctrg (FP) - Closing Stock", null, null, pfcQD_FP_ClsgS, "N", "Y", "N", null, null, 18); plist.Add(p);
            p = new Parameter
                            ("ItQd1125", "Mnfctrg (FP) - Shortage/Excess, if any", null, null, pfcQD_FP_Xces, "N", "Y", "N", null, null, 19); plist.Add(p);

            #endregion Trading Account

            #region List of Forms

            // Form rows put the form number in the third argument and 'I' followed by that number
            // in the fourth, for example '3CA' and 'I3CA'. Everything from the fifth argument on
            // is null.
            p = new Parameter
                            ("FOI01", "Audit Report u/s 44AB of IT Act, 1961 in case where A/cs of B&P audited", "3CA", "I3CA", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI02", "Audit Report u/s 44AB of IT Act, 1961 in clause (b) of sub-rule (1) of rule 6G", "3CB", "I3CB", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI03", "St.of particulars required to be furnished u/s 44AB of IT Act, 1961", "3CD", "I3CD", null, null, null, null, null, null); plist.Add(p);
            // This is the exception to the I-prefix pattern: third argument '3CD-Fbt' pairs with
            // fourth argument 'I3CD_Anx'.
            p = new Parameter("FOI04", "FBT Annexure forming part of Form 3CD", "3CD-Fbt", "I3CD_Anx", null, null, null, null, null, null); plist.Add(p);

            p = new Parameter("FOI12", "Audit Report u/s 12A(b) of IT Act, 1961 in case of trusts", "10B", "I10B", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter("FOI15", "Application for grant of approval or continuance u/s 80G (5)(iv) of IT Act, 1961", "10G", "I10G", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI20", "St.showing particulars of perquisites etc.in lieu of salary", "12BA", "I12BA", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI25", "Application by a person for a certificate u/s 197 of IT Act, 1961", "13", "I13", null, null, null, null, null, null); plist.Add(p);
            // 15G and 15H share the label 'Declaration u/s 197A(1A) of IT Act, 1961'; only the key
            // and form number tell them apart.
            p = new Parameter
                            ("FOI30", "Declaration u/s 197A(1A) of IT Act, 1961", "15G", "I15G", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI35", "Declaration u/s 197A(1A) of IT Act, 1961", "15H", "I15H", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI40", "Certificate u/s 203 of IT Act, 1961 for TDS from 'Salaries'", "16", "I16", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI45", "Certificate of deduction of tax at source u/s 203 of ITAct, 1961", "16A", "I16A", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI50", "Report u/s 115JB of the IT Act, 1961 for computing the book profits of Co.", "29B", "I29B", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI55", "Claim for Refund of Tax", "30", "I30", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI57", "Application for certificate U/s 230(1) of IT Act, 1961", "31", "I31", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI60", "Appeal to the Commissioner of Income-tax (Appeals)", "35", "I35", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI65", "Form of Appeal to the Appellate Tribunal", "36", "I36", null, null, null, null, null, null); plist.Add(p);
            p = new Parameter
                            ("FOI70", "Report u/s 10B of IT Act, 1961", "56G", "I56G", null, null, null, null, null, null); plist.Add(p);

            #endregion

            #region Nil

            // This row uses a three-argument overload, passing pfcNil as both the first and the
            // third argument with label 'NIL ITEM'. It is added last, so it occupies index
            // sMasterData.Length - 1.
            p = new Parameter(pfcNil, "NIL ITEM", pfcNil); plist.Add(p);
            #endregion

            #endregion Masters

            #endregion Part B - Taxation

            // Copies the list into a new array and replaces the empty initial array in a single
            // reference assignment. ToArray copies references, so the array holds the same
            // Parameter objects that were added above. After this statement the local list is no
            // longer reachable from here.
            sMasterData = plist.ToArray();
        }

        #endregion
    }
}
