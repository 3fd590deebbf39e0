/*
 * Item conditions with display texts, which VwStockMasterList reads through its item_condition
 * column; Unknown is implicitly 0 and Refurb is 7.
 */
using VelroLin.Common.Attributes;
using System.ComponentModel;

namespace VelraRel.Model;

[EntityEnum]
public enum ItemCondition
{
    [Description("Unknown")]
    Unknown,
    [Description("New")]
    New,
    [Description("Good")]
    Good,
    [Description("Fair")]
    Fair,
    [Description("Bad")]
    Bad,
    [Description("Second Hand")]
    Second_hand,
    [Description("Second Hand With Showroom Stickers")]
    Second_hand_with_showroom_stickers,
    [Description("Refurb")]
    Refurb
}
