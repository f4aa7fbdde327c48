/*
 * Two display enums: DisplayType sorts board cells by side, blank state and where an order sits,
 * and EnumNumberColor lists plain and blinking number colors.
 */
namespace tppcli.BoardControl
{
public enum DisplayType
{
Other = 0,
Ask = 1,
Bid = 2,
AskOrder = 3,
AskOrderNari = 4,
AskOrderInBidArea = 5,
AskOrderGap = 6,
AskOrderUnder = 7,
AskOrderOver = 8,
BidOrder = 9,
BidOrderNari = 10,
BidOrderInAskArea = 11,
BidOrderGap = 12,
BidOrderUnder = 13,
BidOrderOver = 14,
AskBlank = 15,
BidBlank = 16,
}

public enum EnumNumberColor
{
Yellow,
Red,
Green,
BlinkYellow,
BlinkRed,
BlinkGreen,
}
}
