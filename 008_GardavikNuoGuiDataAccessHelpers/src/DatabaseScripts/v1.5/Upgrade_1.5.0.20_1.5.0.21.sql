-- No schema change from 1.5.0.20 to 1.5.0.21.
SELECT COUNT(*) FROM Version;
