// Stand-in for DHTMLX Diagram (not served here), with only the members the pages call:
// new dhx.Diagram(containerId, config), addShape(type, {template, defaults}), data.parse(json or array),
// data.add(shape or line), autoPlace(options) and paint(). It draws each shape with the template
// registered for its type (other types as a plain box with their text) and each line between its
// two shapes with its title; shapes without a position are laid out in rows.
var dhx = (function () {
    function Diagram(container, config) {
        var items = [];
        this.container = container;
        this.config = config || {};
        this.shapes = {};
        this.items = items;
        this.data = {
            parse: function (data) {
                items.length = 0;
                (typeof data === "string" ? JSON.parse(data) : data).forEach(function (item) { items.push(item); });
            },
            add: function (item) { items.push(item); }
        };
    }

    function isLine(item) {
        return item.type === "line" || item.from !== undefined;
    }

    Diagram.prototype.addShape = function (type, shape) {
        this.shapes[type] = shape;
    };

    Diagram.prototype.size = function (item) {
        var defaults = (this.shapes[item.type] || {}).defaults || {};
        return { width: item.width || defaults.width || 140, height: item.height || defaults.height || 60 };
    };

    Diagram.prototype.autoPlace = function () {
        var shapes = this.items.filter(function (item) { return !isLine(item); });
        var columns = Math.ceil(Math.sqrt(shapes.length)), gap = 80, self = this;
        shapes.forEach(function (item, i) {
            var size = self.size(item);
            item.x = (i % columns) * (size.width + gap);
            item.y = Math.floor(i / columns) * (size.height + gap);
        });
    };

    Diagram.prototype.paint = function () {
        var self = this, byId = {}, width = 0, height = 0;
        var root = document.getElementById(this.container);
        var shapes = this.items.filter(function (item) { return !isLine(item); });
        if (shapes.some(function (item) { return item.x === undefined; })) {
            this.autoPlace();
        }
        root.innerHTML = "";
        var board = document.createElement("div");
        board.style.position = "relative";
        board.style.margin = "20px";
        root.appendChild(board);
        shapes.forEach(function (item) {
            var size = self.size(item), shape = self.shapes[item.type], box = document.createElement("div");
            byId[item.id] = { x: item.x + size.width / 2, y: item.y + size.height / 2 };
            box.className = "dhx-shape";
            box.style.cssText = "position:absolute;box-sizing:border-box;left:" + item.x + "px;top:" + item.y +
                "px;width:" + size.width + "px;height:" + size.height + "px;";
            if (shape && shape.template) {
                box.innerHTML = shape.template(Object.assign({}, shape.defaults, item));
            } else {
                box.style.cssText += "border:2px solid " + (item.stroke || "#0b3954") + ";background:" + (item.fill || "#fff") +
                    ";display:flex;align-items:center;justify-content:center;text-align:center;";
                box.textContent = item.text || "";
            }
            board.appendChild(box);
            width = Math.max(width, item.x + size.width);
            height = Math.max(height, item.y + size.height);
        });
        var svg = document.createElementNS("http://www.w3.org/2000/svg", "svg");
        svg.style.cssText = "position:absolute;left:0;top:0;overflow:visible;pointer-events:none;";
        svg.setAttribute("width", width);
        svg.setAttribute("height", height);
        board.style.width = width + "px";
        board.style.height = height + "px";
        board.insertBefore(svg, board.firstChild);
        this.items.filter(isLine).forEach(function (item) {
            var from = byId[item.from], to = byId[item.to];
            if (!from || !to) {
                return;
            }
            var line = document.createElementNS(svg.namespaceURI, "line");
            line.setAttribute("x1", from.x);
            line.setAttribute("y1", from.y);
            line.setAttribute("x2", to.x);
            line.setAttribute("y2", to.y);
            line.setAttribute("stroke", item.stroke || "#555");
            line.setAttribute("stroke-width", 2);
            svg.appendChild(line);
            var title = item.title && item.title.text ? item.title.text.map(function (t) { return t.text; }).join(" ") : item.text;
            if (title) {
                var label = document.createElementNS(svg.namespaceURI, "text");
                label.setAttribute("x", (from.x + to.x) / 2);
                label.setAttribute("y", (from.y + to.y) / 2 - 4);
                label.setAttribute("text-anchor", "middle");
                label.textContent = title;
                svg.appendChild(label);
            }
        });
    };

    return { Diagram: Diagram };
})();
